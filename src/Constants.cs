using System;
using System.IO;

namespace CymeVia.Framework.Core.Constants
{
    /// <summary>
    /// Constants of the program.
    /// </summary>
    public static class Constants
    {
        public static class Paths
        {
            public static class Local
            {
                /// <summary>
                /// The folder ErrorCapture under the program's own folder.
                /// </summary>
                public static readonly string ErrorCaptureRootDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorCapture");
            }
        }
    }
}
