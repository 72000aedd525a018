/*
 * Declares the COM contracts of an HTTP client component as the runtime must see them: the dual
 * IHttpXCom with its request verbs, the headers collection, the request object, a stream
 * interface, the dispatch-only _IHttpXComEvents source interface and the delegate types its events
 * use. No method here has a managed body; the runtime carries every call to the COM object.
 * Strings travel as BSTRs, object parameters as VARIANTs and interface parameters as COM interface
 * pointers. The GUIDs, dispatch ids and member order must stay as declared, since the COM object
 * is reached through them.
 */
namespace DrabeLor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Collections;    

    /// <summary>
    /// IHttpXCom Interface
    /// </summary>
    [Guid("3416C121-FC2D-11D2-9C42-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Host")]
    [ComImport()]
    public interface IHttpXCom
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime marks each member as having no managed body;
        /// the runtime supplies the call into the COM object.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void About();

        /// <summary>
        /// Takes a HttpXStatesEnum value and returns the component's text for it, marshaled from a
        /// BSTR to a string.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StateString([In] HttpXStatesEnum StateNo);

        /// <summary>
        /// Host and Port are VARIANTs and both may be omitted, as Optional marks them. The bool is
        /// whatever the component returns for the call.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Connect(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Host, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Port);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();

        /// <summary>
        /// Get, Head, Put, Post, Trace and Delete share one shape: an optional VARIANT Request and
        /// a bool result. Their ids run from 21 to 26 in that order.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Get([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Head([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Put([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Post([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Trace([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        /// <summary>
        /// Method is passed by reference, so the component may write a different string back into
        /// the caller's variable before the call returns.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Custom(
            [MarshalAs(UnmanagedType.BStr)] ref string Method, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();
    }

    /// <summary>
    /// IHttpXComNotify Interface
    /// </summary>
    [Guid("4FD6B7E8-FC2F-11D2-9C42-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IHttpXComNotify
    {
        
        /// <summary>
        /// This interface carries the same eight notifications as _IHttpXComEvents, with matching
        /// ids. Here, though, each call also receives first the HttpXCom object that raised it, and
        /// the interface is dual rather than dispatch-only.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged(
            [MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject, 
            HttpXStatesEnum NewState, 
            HttpXStatesEnum OldState);

        /// <summary>
        /// Passes the method, request and response together with a 16-bit ErrorCode and a BSTR
        /// ErrorString.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Done(
            [MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject, 
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
            short ErrorCode, 
            [MarshalAs(UnmanagedType.BStr)] string ErrorString);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Debug(
            [MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject, 
            [MarshalAs(UnmanagedType.BStr)] string DebugMsg);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connected([MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnected([MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HeadersDone(
            [MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject, 
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response);

        /// <summary>
        /// Position and Total arrive as 32-bit signed values, so neither can exceed int.MaxValue.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Progress(
            [MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject, 
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
            int Position, 
            int Total);

        /// <summary>
        /// Cancel is [In, Out] by reference: a value the receiver stores into it is marshaled back
        /// to the component when the call returns.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CertificateInfo(
            [MarshalAs(UnmanagedType.Interface)] HttpXCom HttpXObject, 
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
            [In, MarshalAs(UnmanagedType.BStr)] string Subject, 
            [In, MarshalAs(UnmanagedType.BStr)] string Issuer, 
            [In, MarshalAs(UnmanagedType.BStr)] string CAsubject, 
            [In, MarshalAs(UnmanagedType.BStr)] string CAissuer, 
            [In] CertErrorsEnum CertError, 
            [In, Out] ref bool Cancel);
    }
    
    /// <summary>
    /// IHttpXHeaders Interface
    /// </summary>
    [Guid("596BE201-3818-11D4-B45D-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    [ComImport()]
    public interface IHttpXHeaders : System.Collections.IEnumerable
    {
        /// <summary>
        /// get_Item and set_Item share id 0, which makes them the getter and setter of one indexed
        /// property; DefaultMember names it as the collection's default. ID is a VARIANT, so the
        /// caller chooses the key's type.
        /// </summary>
        [DispId(0)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HttpXHeader get_Item([MarshalAs(UnmanagedType.Struct)] object ID);
        [DispId(0)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Item(
            [MarshalAs(UnmanagedType.Struct)] object ID, 
            [In, MarshalAs(UnmanagedType.BStr)] string pVal);
               
        /// <summary>
        /// new hides IEnumerable.GetEnumerator so that this COM-backed version is used. The custom
        /// marshaler turns the enumerator the component returns into a .NET IEnumerator, which is
        /// what lets foreach run over the headers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
       new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Clear takes no arguments; Remove below takes the same VARIANT ID as the indexer.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([MarshalAs(UnmanagedType.Struct)] object ID);
    }

    /// <summary>
    /// IHttpXRequest Interface
    /// </summary>
    [Guid("9F27B9C4-3810-11D4-B45D-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IHttpXRequest
    {
        /// <summary>
        /// VarName and Filename are BSTRs and ContentType is an optional VARIANT.
        /// PrepareVariableUpload below has the same shape, with a value string in place of the file
        /// name.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrepareFileUpload(
            [In, MarshalAs(UnmanagedType.BStr)] string VarName, 
            [MarshalAs(UnmanagedType.BStr)] string Filename, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ContentType);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrepareVariableUpload(
            [MarshalAs(UnmanagedType.BStr)] string VarName, 
            [MarshalAs(UnmanagedType.BStr)] string VarValue, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ContentType);
    }

    /// <summary>
    /// IMStream Interface
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("D826482D-5C4D-11D3-B4C7-0020AFD69DE6")]
    [ComImport()]
    public interface IMStream
    {
        /// <summary>
        /// IMStream's members carry consecutive dispatch ids in declaration order. Read receives a
        /// count and a BufferTypes value, and the data comes back as a VARIANT in object.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Read(
            [In] int ReadCount, 
            [In] BufferTypes BufferType);

		/// <summary>
		/// Buffer is a VARIANT passed in, and WriteCount is the 32-bit count that goes with it.
		/// </summary>
		[DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Write(
            [In, MarshalAs(UnmanagedType.Struct)] 
			object Buffer, 
            [In] 
			int WriteCount);
        
        /// <summary>
        /// Takes a 32-bit offset and a SeekOrigins origin and returns a 32-bit int, so offsets and
        /// results are limited to the int range.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Seek(
            [In] int Offset, 
            [In] SeekOrigins Origin);
        
        /// <summary>
        /// Clone and Copy both deal in IMStream itself, so a clone or a copy source is another COM
        /// object of this interface.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMStream Clone();
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Size();
        
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([MarshalAs(UnmanagedType.Interface)] IMStream Src, int Count);
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Empty();
    }

    /// <summary>
    /// Enum values cross COM as plain integers, and the component sees only the number. The
    /// explicit values here must therefore stay as they are; renaming a member is harmless, but
    /// renumbering one is not.
    /// </summary>
    public enum KeyExchangesEnum
    {
        KeyExchangeAny = 0x0,
        KeyExchangeRSA = 0x1,
        KeyExchangeDH = 0x2,
    }

    /// <summary>
    /// As with every enum here, the zero member is the default, so an unset field of this type
    /// reads as ProtocolAny.
    /// </summary>
    public enum SecureProtocolsEnum
    {
        ProtocolAny = 0x0,
        ProtocolPCT1 = 0x1,
        ProtocolSSL2 = 0x2,
        ProtocolSSL3 = 0x3,
        ProtocolTLS1 = 0x4,
    }

    /// <summary>
    /// Used as the Origin argument of IMStream.Seek; SeekStart is 0, SeekCurrent 1 and SeekEnd 2.
    /// </summary>
    public enum SeekOrigins
    {
        SeekStart = 0x0,
        SeekCurrent = 0x1,
        SeekEnd = 0x2,
    }
    
    /// <summary>
    /// _IHttpXComEvents Interface
    /// </summary>
    [Guid("3416C123-FC2D-11D2-9C42-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _IHttpXComEvents
    {
        /// <summary>
        /// InterfaceIsIDispatch means the component reaches this interface through IDispatch by
        /// these ids. Each id must therefore equal the one the component fires for that event,
        /// whatever the method is called here.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged(
            HttpXStatesEnum NewState, 
            HttpXStatesEnum OldState);

        /// <summary>
        /// ErrorCode is declared Int16 here and short elsewhere; both name the same 16-bit type.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Done(
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
            Int16 ErrorCode, 
            [MarshalAs(UnmanagedType.BStr)] string ErrorString);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Debug([MarshalAs(UnmanagedType.BStr)] string DebugMsg);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connected();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnected();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HeadersDone(
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Progress(
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
            int Position, 
            int Total);

        /// <summary>
        /// Cancel is the only by-reference argument among these events, so it is the only value a
        /// handler can send back to the component.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CertificateInfo(
            HttpXMethodsEnum Method, 
            [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
            [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
            [MarshalAs(UnmanagedType.BStr), In] string Subject, 
            [MarshalAs(UnmanagedType.BStr), In] string Issuer, 
            [MarshalAs(UnmanagedType.BStr), In] string CAsubject, 
            [MarshalAs(UnmanagedType.BStr), In] string CAissuer, 
            [In] CertErrorsEnum CertError, 
            [In, Out] ref bool Cancel);
    }

    /// <summary>
    /// Each delegate repeats the parameter list of the matching _IHttpXComEvents method, including
    /// its marshaling attributes. ComVisible(false) keeps these types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHttpXComEvents_CertificateInfoEventHandler(
        HttpXMethodsEnum Method,
        [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
        [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
        [MarshalAs(UnmanagedType.BStr), In] string Subject, 
        [MarshalAs(UnmanagedType.BStr), In] string Issuer, 
        [MarshalAs(UnmanagedType.BStr), In] string CAsubject, 
        [MarshalAs(UnmanagedType.BStr), In] string CAissuer, 
        [In] CertErrorsEnum CertError, 
        [In, Out] ref bool Cancel);

    /// <summary>
    /// Connected and Disconnected take no arguments, so a handler cannot tell from the call which
    /// HttpXCom raised it unless it keeps its own reference.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHttpXComEvents_ConnectedEventHandler();

    [ComVisible(false)]
    public delegate void _IHttpXComEvents_DebugEventHandler([MarshalAs(UnmanagedType.BStr)] string DebugMsg);
    
    [ComVisible(false)]
    public delegate void _IHttpXComEvents_DisconnectedEventHandler();

    /// <summary>
    /// The handler receives ErrorCode and ErrorString exactly as the sink got them from the
    /// component.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHttpXComEvents_DoneEventHandler(
        HttpXMethodsEnum Method, 
        [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
        [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
        Int16 ErrorCode, 
        [MarshalAs(UnmanagedType.BStr)] string ErrorString);

    [ComVisible(false)]
    public delegate void _IHttpXComEvents_HeadersDoneEventHandler(
        HttpXMethodsEnum Method, 
        [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
        [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response);

    /// <summary>
    /// Position and Total are passed through raw, so any ratio is left to the handler. For example,
    /// 512 of 2048 gives 25 percent, but a Total of 0 would divide by zero.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHttpXComEvents_ProgressEventHandler(
        HttpXMethodsEnum Method, 
        [MarshalAs(UnmanagedType.Interface)] HttpXRequest Request, 
        [MarshalAs(UnmanagedType.Interface)] HttpXResponse Response, 
        int Position, 
        int Total);

    /// <summary>
    /// NewState comes before OldState, so handlers must take the arguments in that order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHttpXComEvents_StateChangedEventHandler(
        HttpXStatesEnum NewState, 
        HttpXStatesEnum OldState);
}
