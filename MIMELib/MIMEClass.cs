/*
 * Exposes the creatable COM class behind IMIME. Constructing MIMEClass with new asks COM to create
 * the object registered under the class Guid, and each extern member forwards directly to that
 * object. Every member repeats the DispId of its IMIME counterpart, so calls through the class and
 * through the interface reach the same implementation. Indexed part values are get_/set_ pairs
 * taking a short part index, and Progress comes from the event interface named in
 * ComSourceInterfaces. The object keeps the message and part state between calls, and the
 * argument-less encode and decode methods work on that state.
 */
namespace MIMELib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// With ClassInterfaceType.None, no extra class interface is generated, so COM clients reach
    /// members through the implemented interfaces. The ComSourceInterfaces string is a
    /// null-separated list, ended by the double null, that here names one event interface.
    /// </summary>
    [Guid("53337280-F789-11CE-86F8-0020AFD8C6DB"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MIMELib._IMIMEEvents\0\0"), TypeLibType(((short)6))]
    [ComImport]
    public class MIMEClass : IMIME, MIME, _IMIMEEvents_Event
    {
        /// <summary>
        /// virtual extern with InternalCall accessors means there is no .NET body. Every get or set
        /// becomes a fresh call on the wrapped COM object, so reading a property twice makes two
        /// calls.
        /// </summary>
        [DispId(1)]
        public virtual extern TAction Action
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(2)]
        public virtual extern string Boundary
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(3)]
        public virtual extern string ContentType
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(4)]
        public virtual extern string ContentTypeAttr
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(5)]
        public virtual extern string Message
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(6)]
        public virtual extern string MessageHeaders
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        /// <summary>
        /// The index becomes a 16-bit value at the call. An int counter above 32767 must be
        /// range-checked before it is cast down, both here and for every other part accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(7)]
        public virtual extern string get_PartContentDisposition([In] short PartIdx);
        /// <summary>
        /// Shares DispId 7 with the getter above. A late-bound client sees one indexed property,
        /// while a C# caller sees two separate methods.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PartContentDisposition([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(8)]
        public virtual extern string get_PartContentDispositionAttr([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(8)]
        public virtual extern void set_PartContentDispositionAttr([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern string get_PartContentId([In] short PartIdx);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PartContentId([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PartContentType([In] short PartIdx);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PartContentType([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(11)]
        public virtual extern string get_PartContentTypeAttr([In] short PartIdx);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PartContentTypeAttr([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// Unlike the per-part members, PartCount takes no index, so it is an ordinary C# property
        /// with accessors.
        /// </summary>
        [DispId(12)]
        public virtual extern int PartCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern string get_PartDecodedFile([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern void set_PartDecodedFile([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(14)]
        public virtual extern string get_PartDecodedString([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(14)]
        public virtual extern void set_PartDecodedString([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// The TPartEncoding value crosses as its underlying int; the enum in MIMEEnums.cs lists
        /// codes 0 to 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        public virtual extern TPartEncoding get_PartEncoding([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        public virtual extern void set_PartEncoding([In] short PartIdx, [In] TPartEncoding pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x10)]
        public virtual extern string get_PartFilename([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x10)]
        public virtual extern void set_PartFilename([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x11)]
        public virtual extern string get_PartHeaders([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x11)]
        public virtual extern void set_PartHeaders([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern string get_PartName([In] short PartIdx);
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PartName([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// Part size uses a plain int both ways and needs no MarshalAs. The string members, by
        /// contrast, carry a BStr attribute that fixes their string format.
        /// </summary>
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_PartSize([In] short PartIdx);
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PartSize([In] short PartIdx, [In] int pVal);
        /// <summary>
        /// MessageB has no MarshalAs, so the object property takes the default VARIANT marshalling.
        /// That matches the explicit Struct marshalling on the per-part B accessors.
        /// </summary>
        [DispId(20)]
        public virtual extern object MessageB
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        /// <summary>
        /// The caller receives whatever VARIANT content the component returns, boxed as object, and
        /// must check its runtime type before casting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x15)]
        public virtual extern object get_PartDecodedStringB([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x15)]
        public virtual extern void set_PartDecodedStringB([In] short PartIdx, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(22)]
        public virtual extern string OK
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        /// <summary>
        /// CharsetMode's id 242 lies outside the 1 to 22 run of the other properties. Late-bound
        /// calls match the id, not the member's position in this class.
        /// </summary>
        [DispId(242)]
        public virtual extern int CharsetMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// If the component reports failure, the runtime throws instead of returning a code.
        /// Callers of the decode and encode methods therefore see errors as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f5)]
        public virtual extern void DecodeFromFile();
        [DispId(0x1f6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DecodeFromString();
        [DispId(0x1f7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EncodeToFile();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f8)]
        public virtual extern void EncodeToString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f9)]
        public virtual extern void ResetData();
        /// <summary>
        /// The page hooks use ids in a range apart from the rest. OnStartPage receives its argument
        /// as IUnknown, so the runtime passes that object's IUnknown pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020032)]
        public virtual extern void OnStartPage([In, MarshalAs(UnmanagedType.IUnknown)] object piUnk);
        [DispId(0x60020033)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnEndPage();
        /// <summary>
        /// An extern event declared through _IMIMEEvents_Event. Each handler receives the progress
        /// value by reference as a short, as in _IMIMEEvents_SinkHelper.Progress.
        /// </summary>
        public virtual extern event _IMIMEEvents_ProgressEventHandler Progress;
    }
}
