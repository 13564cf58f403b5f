/*
 * Exception carrying a message plus the original failure as its inner exception.
 */
using System;

namespace DynamicContentAddIn.Common.Services
{
    public class UploadFileException : Exception
    {
        public UploadFileException(string message, Exception inner) : base(message, inner)
        {

        }
    }
}
