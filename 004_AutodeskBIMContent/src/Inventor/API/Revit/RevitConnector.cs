using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    /// <summary>
    /// Defaults to a pipe connector with no parameters and a zero-filled reference.
    /// </summary>
    public class RevitConnector : IRevitConnector
    {
        /// <summary>
        /// Gets or sets the connector name
        /// </summary>
        public string ConnectorName
        {
            get
            {
                return connectorName;
            }

            set
            {
                connectorName = value;
            }
        }

        /// <summary>
        /// Gets or sets the connector type
        /// </summary>
        public ConnectorType Type
        {
            get
            {
                return connectorType;
            }

            set
            {
                connectorType = value;
            }
        }

        /// <summary>
        /// Gets or sets the connector related parameters
        /// </summary>
        public IEnumerable<IRevitParameter> Parameters
        {
            get
            {
                return parameters;
            }

            set
            {
                parameters = value;
            }
        }

        /// <summary>
        /// Get or sets the connector reference information
        /// </summary>
        public IConnectorReference ReferenceInfo
        {
            get
            {
                return connectorReference;
            }

            set
            {
                connectorReference = value;
            }
        }

        string connectorName;
        /// <summary>
        /// The default used when no type is assigned.
        /// </summary>
        ConnectorType connectorType = ConnectorType.Pipe;
        IEnumerable<IRevitParameter> parameters = new List<RevitParameter>();
        IConnectorReference connectorReference = new ConnectorReference();
    }
}
