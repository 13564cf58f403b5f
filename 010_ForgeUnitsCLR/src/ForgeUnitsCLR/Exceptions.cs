namespace ForgeUnitsCLR
{
    using System;

    /// <summary>
    /// The exception that is thrown when an identifier is not recognized.
    /// </summary>
    public class UnrecognizedIdentifierException : ArgumentException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UnrecognizedIdentifierException"/>
        /// <see langword="class"/> with the specified message.
        /// </summary>
        /// <param name="message">
        /// The <see cref="string"/> that describes the exception or <see langword="null"/>
        /// to construct an instance with a default message.
        /// </param>
        public UnrecognizedIdentifierException(string message)
            : base(message)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception that is thrown when parsing two incompatible units.
    /// </summary>
    public class IncompatibleUnitsException : FormatException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="IncompatibleUnitsException"/> <see langword="class"/>
        /// with the specified message.
        /// </summary>
        /// <param name="message">
        /// The <see cref="string"/> that describes the exception or <see langword="null"/>
        /// to construct an instance with a default message.
        /// </param>
        public IncompatibleUnitsException(string message)
            : base(message)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception that is thrown when a parsing error occurs.
    /// </summary>
    public class ParseException : FormatException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ParseException"/> <see langword="class"/> with the
        /// specified message.
        /// </summary>
        /// <param name="message">
        /// The <see cref="string"/> that describes the exception or <see langword="null"/>
        /// to construct an instance with a default message.
        /// </param>
        public ParseException(string message)
            : base(message)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception that is thrown when attempting a conversion that loses precision.
    /// </summary>
    public class PrecisionException : ArithmeticException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PrecisionException"/> <see langword="class"/> with the
        /// specified message.
        /// </summary>
        /// <param name="message">
        /// The <see cref="string"/> that describes the exception or <see langword="null"/>
        /// to construct an instance with a default message.
        /// </param>
        public PrecisionException(string message)
            : base(message)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception that is thrown when invalid parameters are passed.
    /// </summary>
    public class ValidationException : ArgumentException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> <see langword="class"/> with the
        /// specified message.
        /// </summary>
        /// <param name="message">
        /// The <see cref="string"/> that describes the exception or <see langword="null"/>
        /// to construct an instance with a default message.
        /// </param>
        public ValidationException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
