/*
 * Declares a COM interop view of a shell folder object with two dispatch members: copying an item
 * into the folder, and reading its title, which is also the default member.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    [ComImport]
    [DefaultMember("Title")]
    [TypeIdentifier]
    public interface Folder
    {
        /// <summary>
        /// Item and options cross as variants, and the options argument may be omitted.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyHere([MarshalAs(UnmanagedType.Struct), In] object vItem, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vOptions);

        [DispId(0)]
        string Title
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
