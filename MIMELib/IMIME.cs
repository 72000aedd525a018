/*
 * Declares the early-bound COM contract for a component that encodes and decodes MIME messages. It
 * has message-level string properties, a part count and per-part values addressed by a 16-bit part
 * index. The runtime forwards every member to the underlying COM object. Late-bound callers reach
 * each member by its DispId, and vtable callers reach it by declaration position. Per-part values
 * are get_/set_ method pairs because each needs the part index as an argument. MIMEClass
 * implements this interface with the same ids.
 */
namespace MIMELib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport means no .NET body exists and the Guid is the interface id requested from the COM
    /// object. Members must stay in this order, because vtable slots are assigned by declaration
    /// position, and reordering them would send early-bound calls to the wrong method.
    /// </summary>
    [TypeLibType(((short)0x1040))]
    [Guid("53337281-F789-11CE-86F8-0020AFD8C6DB")]
    [ComImport]
    public interface IMIME
    {
        /// <summary>
        /// Typed as TAction, so the value crosses as that enum's integer code; the declared codes
        /// run from 0 to 5.
        /// </summary>
        [DispId(1)]
        TAction Action { get; set; }
        [DispId(2)]
        string Boundary { get; set; }
        [DispId(3)]
        string ContentType { get; set; }
        [DispId(4)]
        string ContentTypeAttr { get; set; }
        [DispId(5)]
        string Message { get; set; }
        [DispId(6)]
        string MessageHeaders { get; set; }
        /// <summary>
        /// Getter half of an indexed property. SpecialName and the shared DispId 7 pair it with the
        /// setter below, so COM sees one property that takes PartIdx. The result arrives as a BSTR
        /// and is turned into a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(7)]
        string get_PartContentDisposition([In] short PartIdx);
        /// <summary>
        /// pVal is marshalled in as a BSTR. Because the method is not PreserveSig, a failure code
        /// from the component surfaces as an exception rather than a return value.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartContentDisposition([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(8)]
        string get_PartContentDispositionAttr([In] short PartIdx);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartContentDispositionAttr([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(9)]
        string get_PartContentId([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(9)]
        void set_PartContentId([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(10)]
        string get_PartContentType([In] short PartIdx);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartContentType([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(11)]
        string get_PartContentTypeAttr([In] short PartIdx);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartContentTypeAttr([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// Declared as int while every part accessor takes a short index. A count above 32767
        /// therefore includes parts that no accessor can address.
        /// </summary>
        [DispId(12)]
        int PartCount { get; set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13)]
        string get_PartDecodedFile([In] short PartIdx);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartDecodedFile([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(14)]
        string get_PartDecodedString([In] short PartIdx);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartDecodedString([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// The encoding travels as its integer code. An int cast to TPartEncoding that the enum
        /// does not name is still passed through as that number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        TPartEncoding get_PartEncoding([In] short PartIdx);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartEncoding([In] short PartIdx, [In] TPartEncoding pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x10)]
        string get_PartFilename([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x10)]
        void set_PartFilename([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x11)]
        string get_PartHeaders([In] short PartIdx);
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartHeaders([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_PartName([In] short PartIdx);
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartName([In] short PartIdx, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_PartSize([In] short PartIdx);
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PartSize([In] short PartIdx, [In] int pVal);
        /// <summary>
        /// Typed object, so the value is carried as a VARIANT rather than a BSTR. This lets the
        /// component hand back forms other than a string, and the caller must cast the result.
        /// </summary>
        [DispId(20)]
        object MessageB { get; set; }
        /// <summary>
        /// MarshalAs Struct on an object maps to a VARIANT, both for this return value and for pVal
        /// in the setter below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x15)]
        object get_PartDecodedStringB([In] short PartIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x15)]
        void set_PartDecodedStringB([In] short PartIdx, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(22)]
        string OK { get; set; }
        [DispId(242)]
        int CharsetMode { get; set; }
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX id.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// This method and the three below take no arguments and return nothing. Their inputs and
        /// results can only pass through the object's properties, so those are set before the call
        /// and read after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f5)]
        void DecodeFromFile();
        [DispId(0x1f6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DecodeFromString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f7)]
        void EncodeToFile();
        [DispId(0x1f8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EncodeToString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f9)]
        void ResetData();
        /// <summary>
        /// The argument is marshalled as a bare IUnknown, so any COM object can be passed without a
        /// typed interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020032)]
        void OnStartPage([In, MarshalAs(UnmanagedType.IUnknown)] object piUnk);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020033)]
        void OnEndPage();
    }
}
