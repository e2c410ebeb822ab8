/*
 * Defines four exception types derived from MuxException. Each one only passes its message to the
 * base constructor, so callers can catch them one by one or all together through MuxException.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Solveza.AuthoringDBFile.MetadataSceneInfo;
using Solveza.AuthoringDBFile.CPCMFBlock;
using Solveza.AuthoringDBFile;
using System.Xml.Serialization;

namespace Muxer.Utils
{
    /// <summary>
    /// Like the three types below, it adds no state of its own, so the message is all it carries.
    /// </summary>
    class MuiException : MuxException
    {
        public MuiException(string message)
            : base(message)
        {
        }
    }

    class XuiException : MuxException
    {
        public XuiException(string message)
            : base(message)
        {
        }
    }

    class MomException : MuxException
    {
        public MomException(string message)
            : base(message)
        {
        }
    }

    class VesException : MuxException
    {
        public VesException(string message)
            : base(message)
        {
        }
    }
}
