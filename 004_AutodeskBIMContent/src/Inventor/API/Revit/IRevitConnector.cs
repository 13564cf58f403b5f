/*
 * Models Revit connectors: a base connector carries a name, a type, parameters and a placement
 * reference, and the duct, pipe and electrical subtypes each add their own system type enum, with
 * ducts also adding a shape profile. Type is a plain settable value, so it is kept separately from
 * whichever subtype the object implements.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IRevitConnector
    {
        string ConnectorName { get; set; }

        ConnectorType Type { get; set; }

        IEnumerable<IRevitParameter> Parameters { get; set; }

        IConnectorReference ReferenceInfo { get; set; }
    }    

    public interface IRevitDuctConnector : IRevitConnector
    {
        DuctSystemType SystemType { get; set; }

        ShapeProfile Profile { get; set; }
    }    

    public interface IRevitPipeConnector : IRevitConnector
    {
        PipeSystemType SystemType { get; set; }
    }    

    public interface IRevitElectricalConnector : IRevitConnector
    {
        ElectricalSystemType SystemType { get; set; }
    }    

    public enum ConnectorType
    {
        /// <summary>
        /// None is 0, so an unset connector type reads as None.
        /// </summary>
        None,
        Pipe,
        Duct,
        CableTray,
        Conduit,
        Electrical
    }    

    public enum ShapeProfile
    {
        /// <summary>
        /// ROUND is 0, so an unset profile reads as round.
        /// </summary>
        ROUND,
        RECTANGULAR,
        OVAL
    }    

    public enum DuctSystemType
    {
        /// <summary>
        /// UNDEFINED_SYSTEM_TYPE comes first in each system type enum, so it is 0 and the default
        /// for duct, electrical and pipe connectors alike.
        /// </summary>
        UNDEFINED_SYSTEM_TYPE,
        SUPPLY_AIR,
        RETURN_AIR,
        EXHAUST_AIR,
        OTHER_AIR,
        FITTING,
        GLOBAL
    }    

    public enum ElectricalSystemType
    {
        UNDEFINED_SYSTEM_TYPE,
        DATA,
        POWER_CIRCUIT,
        TELEPHONE,
        SECURITY,
        FIRE_ALARM,
        NURSE_CALL,
        CONTROLS,
        COMMUNICATION,
        POWER_BALANCED,
        POWER_UNBALANCED
    }    

    public enum PipeSystemType
    {
        UNDEFINED_SYSTEM_TYPE,
        SUPPLY_HYDRONIC,
        RETURN_HYDRONIC,
        SANITARY,
        VENT,
        DOMESTIC_HOT_WATER,
        DOMESTIC_COLD_WATER,
        OTHER_PIPE,
        FIRE_PROTECT_WET,
        FIRE_PROTECT_DRY,
        FIRE_PROTECT_PREACTION,
        FIRE_PROTECT_OTHER,
        FITTING,
        GLOBAL
    }    

    public enum CableTrayConnectionType
    {
        /// <summary>
        /// UNDEFINED_CONNECTION_TYPE is 0 and the default here and in ConduitConnectionType.
        /// </summary>
        UNDEFINED_CONNECTION_TYPE,
        ELECTRIC_BOND
    }    

    public enum ConduitConnectionType
    {
        UNDEFINED_CONNECTION_TYPE,
        COMPRESSION,
        GLUED,
        SCREW,
        THREADED
    }
}
