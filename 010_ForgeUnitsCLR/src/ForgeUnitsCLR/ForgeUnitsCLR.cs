/*
 * Defines plain value holders for a units model: dimensions, factors, units, quantities and prefix
 * or suffix text. Each one is filled once through its constructor and read back through get
 * methods, with no setters. They nest by reference: a Quantity holds a list of Unit objects, and a
 * Unit holds one of three component kinds. A DerivedUnitComponent holds a FactorComponent, and a
 * PrimitiveUnitComponent holds a Dimension. Collections passed in are stored as the same objects,
 * so later changes by the caller show through the getters.
 */
namespace ForgeUnitsCLR
{
    using ForgeUnitsCLR;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// With only a private constructor and no static members, this type cannot be instantiated from
    /// outside and offers nothing to call; it can only be named.
    /// </summary>
    public sealed class StringConvert
    {
        #region Constructors
        private StringConvert()
        {
        }

        #endregion
    }

    /// <summary>
    /// Pairs a type identifier with a schema format; a PrimitiveUnitComponent wraps one of these,
    /// and the fields are fixed once the constructor returns.
    /// </summary>
    public class Dimension : IDisposable
    {
        private string typeId;
        private SchemaFormat schemaFormat;

        #region Constructors
        public Dimension(string typeId, SchemaFormat schemaFormat)
        {
            this.typeId = typeId;
            this.schemaFormat = schemaFormat;
        }
        #endregion

        #region Public Members
        public string getTypeId()
        {
            return typeId;
        }

        public SchemaFormat getSchemaFormat()
        {
            return schemaFormat;
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// The body is empty, so disposing releases nothing unless a subclass overrides this
        /// method, and no field is cleared, so the object stays readable after Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        /// <summary>
        /// Calls the empty Dispose(bool) and then SuppressFinalize; the class declares no
        /// finalizer, so that call changes nothing here, and KeepAlive only keeps the instance
        /// reachable until the method ends.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Holds a double multiplier together with a string-keyed map of integer values; both Factor
    /// and DerivedUnitComponent reference an instance of this class.
    /// </summary>
    public class FactorComponent : IDisposable
    {
        private double factor;
        /// <summary>
        /// The dictionary is kept by reference rather than copied, and it is null if the caller
        /// passed null; getParentFactorPowers hands back this same instance, so edits through
        /// either side are visible to the other.
        /// </summary>
        private Dictionary<string, int> parentFactorPowers;

        #region Constructors
        public FactorComponent(double factor, Dictionary<string, int> parentFactorPowers)
        {
            this.factor = factor;
            this.parentFactorPowers = parentFactorPowers;
        }
        #endregion

        #region Public Members
        public double getFactor()
        {
            return factor;
        }

        public Dictionary<string, int> getParentFactorPowers()
        {
            return parentFactorPowers;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion

        internal class ParentPowers
        {
        }
    }

    /// <summary>
    /// Ties a type identifier and schema format to a FactorComponent; the component is stored as
    /// given, so one FactorComponent can be shared by several Factor objects.
    /// </summary>
    public class Factor : IDisposable
    {
        private string typeId;
        private FactorComponent factorComponent;
        private SchemaFormat schemaFormat;

        #region Constructors
        public Factor(string typeId, FactorComponent factorComponent, SchemaFormat schemaFormat)
        {
            this.typeId = typeId;
            this.factorComponent = factorComponent;
            this.schemaFormat = schemaFormat;
        }
        #endregion

        #region Public Members
        public string getTypeId()
        {
            return typeId;
        }

        public FactorComponent getFactorComponent()
        {
            return factorComponent;
        }

        public SchemaFormat getSchemaFormat()
        {
            return schemaFormat;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Describes a unit by a parent unit string plus a double offset, both read back unchanged
    /// through the getters.
    /// </summary>
    public class AbsoluteUnitComponent : IDisposable
    {
        private string parentUnit;
        private double offset;

        #region Constructors
        public AbsoluteUnitComponent(string parentUnit, double offset)
        {
            this.parentUnit = parentUnit;
            this.offset = offset;
        }

        /// <summary>
        /// Leaves the offset at 0.0, so getOffset on an instance built here returns zero.
        /// </summary>
        public AbsoluteUnitComponent(string parentUnit)
        {
            this.parentUnit = parentUnit;
            offset = 0.0;
        }
        #endregion

        #region Public Members
        public string getParentUnit()
        {
            return parentUnit;
        }

        public double getOffset()
        {
            return offset;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Combines string-keyed integer powers with a FactorComponent; both are stored by reference,
    /// so a dictionary shared with another holder changes for both.
    /// </summary>
    public class DerivedUnitComponent : IDisposable
    {
        private Dictionary<string, int> parentUnitPowers;
        private FactorComponent factorComponent;

        #region Constructors
        public DerivedUnitComponent(Dictionary<string, int> parentUnitPowers, FactorComponent factorComponent)
        {
            this.parentUnitPowers = parentUnitPowers;
            this.factorComponent = factorComponent;
        }
        #endregion

        #region Public Members
        public Dictionary<string, int> getParentUnitPowers()
        {
            return parentUnitPowers;
        }

        public FactorComponent getFactorComponent()
        {
            return factorComponent;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Wraps a single Dimension, which getDimension returns as the same instance.
    /// </summary>
    public class PrimitiveUnitComponent : IDisposable
    {
        private Dimension dimension;

        #region Constructors
        public PrimitiveUnitComponent(Dimension dimension)
        {
            this.dimension = dimension;
        }
        #endregion

        #region Public Members
        public Dimension getDimension()
        {
            return dimension;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Each constructor sets exactly one of absoluteUnitComponent, derivedUnitComponent or
    /// primitiveUnitComponent, and the other two stay null; a caller can tell which kind of unit it
    /// has by checking which of the three getters returns a non-null value.
    /// </summary>
    public class Unit : IDisposable
    {
        private string typeId;
        private string name;
        private UnitSystem unitSystem;
        private AbsoluteUnitComponent absoluteUnitComponent;
        private DerivedUnitComponent derivedUnitComponent;
        private PrimitiveUnitComponent primitiveUnitComponent;
        private SchemaFormat schemaFormat;

        #region Constructors
        /// <summary>
        /// Overload resolution picks the constructor from the static type of the fourth argument; a
        /// bare null literal there is ambiguous among the three overloads and does not compile, so
        /// a typed null or variable is needed.
        /// </summary>
        public Unit(
            string typeId,
            string name,
            UnitSystem unitSystem,
            PrimitiveUnitComponent primitiveUnitComponent,
            SchemaFormat schemaFormat)
        {
            this.typeId = typeId;
            this.name = name;
            this.unitSystem = unitSystem;
            this.primitiveUnitComponent = primitiveUnitComponent;
            this.schemaFormat = schemaFormat;
        }

        public Unit(
            string typeId,
            string name,
            UnitSystem unitSystem,
            DerivedUnitComponent derivedUnitComponent,
            SchemaFormat schemaFormat)
        {
            this.typeId = typeId;
            this.name = name;
            this.unitSystem = unitSystem;
            this.derivedUnitComponent = derivedUnitComponent;
            this.schemaFormat = schemaFormat;
        }

        public Unit(
            string typeId,
            string name,
            UnitSystem unitSystem,
            AbsoluteUnitComponent absoluteUnitComponent,
            SchemaFormat schemaFormat)
        {
            this.typeId = typeId;
            this.name = name;
            this.unitSystem = unitSystem;
            this.absoluteUnitComponent = absoluteUnitComponent;
            this.schemaFormat = schemaFormat;
        }
        #endregion

        #region Public Members
        public string getTypeId()
        {
            return typeId;
        }

        public string getName()
        {
            return name;
        }

        public UnitSystem getUnitSystem()
        {
            return unitSystem;
        }

        /// <summary>
        /// Returns null unless the constructor taking an AbsoluteUnitComponent was used; the
        /// derived and primitive getters follow the same rule for their own constructors.
        /// </summary>
        public AbsoluteUnitComponent getAbsoluteUnitComponent()
        {
            return absoluteUnitComponent;
        }

        public DerivedUnitComponent getDerivedUnitComponent()
        {
            return derivedUnitComponent;
        }

        public PrimitiveUnitComponent getPrimitiveUnitComponent()
        {
            return primitiveUnitComponent;
        }

        public SchemaFormat getSchemaFormat()
        {
            return schemaFormat;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Groups a list of Unit objects under a type identifier and name; the list is the caller's own
    /// instance, so adding to it later changes what getUnits returns.
    /// </summary>
    public class Quantity : IDisposable
    {
        private string typeId;
        private string name;
        private List<Unit> units;
        private SchemaFormat schemaFormat;

        #region Constructors
        /// <summary>
        /// No argument is checked, so a null list or name is stored as null and comes back as null
        /// from the getters.
        /// </summary>
        public Quantity(string typeId, string name, List<Unit> units, SchemaFormat schemaFormat)
        {
            this.typeId = typeId;
            this.name = name;
            this.units = units;
            this.schemaFormat = schemaFormat;
        }
        #endregion

        #region Public Members
        public string getTypeId()
        {
            return typeId;
        }

        public string getName()
        {
            return name;
        }

        public List<Unit> getUnits()
        {
            return units;
        }

        public SchemaFormat getSchemaFormat()
        {
            return schemaFormat;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Holds a text string, a Placement value and a space flag; the flag is read through hasSpace
    /// rather than a get method, and all three are fixed once the constructor returns.
    /// </summary>
    public class PrefixOrSuffix : IDisposable
    {
        private string text;
        private Placement placement;
        private bool space;

        #region Constructors
        public PrefixOrSuffix(string text, Placement placement, bool space)
        {
            this.text = text;
            this.placement = placement;
            this.space = space;
        }
        #endregion

        #region Public Members
        public string getText()
        {
            return text;
        }

        public Placement getPlacement()
        {
            return placement;
        }

        public bool hasSpace()
        {
            return space;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members
        /// <summary>
        /// Like the other holders in this file, disposal does nothing to the fields, so getText and
        /// the other getters keep working afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }
}
