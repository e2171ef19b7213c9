using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using System.Net.Sockets;

using CyreRex;
using Microsoft.Win32;				// Registry

using System.Reflection.Emit;

namespace CyreRex
{
    /// <summary>
    /// Member order sets the underlying values, so add new kinds at the end if values are stored.
    /// </summary>
    public enum FieldTypeEnum
    {
        String,
        Number,
        Double,
        DateTime
    }
}
