/*
 * Hosts a COM control as a Windows Forms ActiveX control, exposing its message-level properties
 * and its part-indexed accessors to .NET code. AxMIME forwards each property and method to the
 * interface held in ocx. AttachInterfaces fills ocx once AxHost has created the control, and until
 * then every member throws InvalidActiveXStateException. Events flow the other way: CreateSink
 * connects an AxMIMEEventMulticaster to the control's event connection point, and the control
 * calls its Progress method. That method wraps the value in a _IMIMEEvents_ProgressEvent, raises
 * AxMIME.Progress through RaiseOnProgress, and copies any handler change back into the ref
 * parameter. DetachSink later disconnects that connection through the stored cookie.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace AxMIMELib
{
	/// <summary>
	/// Event argument for Progress, built fresh for each callback by the multicaster and handed to
	/// every subscriber of AxMIME.Progress.
	/// </summary>
	public class _IMIMEEvents_ProgressEvent
	{
		/// <summary>
		/// Public and writable on purpose: a handler may change it, and the multicaster copies the
		/// final value back into the COM ref parameter after all handlers have run.
		/// </summary>
		public short percentDone;

		public _IMIMEEvents_ProgressEvent(short percentDone)
		{

			this.percentDone = percentDone;
		}


	} // _IMIMEEvents_ProgressEvent
}


namespace AxMIMELib
{

	/// <summary>
	/// Event sink object that the COM control calls through the _IMIMEEvents interface; it turns
	/// each callback into a .NET event on its parent host.
	/// </summary>
	public class AxMIMEEventMulticaster : MIMELib._IMIMEEvents
	{
		/// <summary>
		/// The host whose RaiseOnProgress is called; fixed at construction, so one multicaster
		/// serves exactly one AxMIME.
		/// </summary>
		private AxMIME parent;

		public AxMIMEEventMulticaster(AxMIME parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Example: the control reports 40, and a handler sets e.percentDone to 50; after
		/// RaiseOnProgress returns, percentDone is 50, and the ref parameter carries 50 back to the
		/// caller. With no subscribers, the value goes back unchanged.
		/// </summary>
		virtual public void Progress(ref short percentDone)
		{
 			// Wrap the incoming parameters inside an event argument object
			_IMIMEEvents_ProgressEvent _IMIMEEvents_ProgressEvent_arg = new _IMIMEEvents_ProgressEvent(percentDone);

 			// Fire the actual wrapper event now
			parent.RaiseOnProgress(parent, _IMIMEEvents_ProgressEvent_arg);

 			// the following code arranges for ref/out parameters to function
 			percentDone = _IMIMEEvents_ProgressEvent_arg.percentDone;
		} // Progress

	} // AxMIMEEventMulticaster
}


namespace AxMIMELib
{
	/// <summary>
	/// The class id here is the same one passed to the base constructor, which AxHost uses to
	/// create the control; both should name the same control.
	/// </summary>
	[AxHost.ClsidAttribute("{53337280-f789-11ce-86f8-0020afd8c6db}")]
	[DefaultEvent("Progress")]
	[DesignTimeVisible(true)]
	public class AxMIME : AxHost
	{
		/// <summary>
		/// Null until AttachInterfaces succeeds; every property and method below checks it first,
		/// so nothing reaches the COM object before it exists.
		/// </summary>
		private MIMELib.IMIME ocx;
		/// <summary>
		/// Kept in a field so the sink object stays referenced for as long as the connection point
		/// holds it.
		/// </summary>
		private AxMIMEEventMulticaster eventMulticaster;


		/// <summary>
		/// Connection handle created in CreateSink and used by DetachSink to unhook the sink; it
		/// stays null if the connection could not be made.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Creates a new instance of AxMIME
		/// </summary>
		public AxMIME()
			: base("53337280-f789-11ce-86f8-0020afd8c6db")
		{
			// Routes the designer's About box request to AboutBox, which forwards to the control
			// and therefore throws if the control is not attached yet.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}


		/// <summary>
		/// Hidden serialization keeps the designer from writing this value into generated
		/// initialization code, so it is set only at run time; the DispId matches the control's
		/// dispatch id for the member.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(1)]

		public virtual MIMELib.TAction Action
		{
			get
			{
				// Same guard in every member: the exception names the member and whether it was a
				// get, a set or a method call, which tells the caller the control was not yet
				// created or failed to attach.
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Action", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.Action;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Action", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.Action = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(2)]

		public virtual string Boundary
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Boundary", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.Boundary;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Boundary", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.Boundary = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]

		public virtual string ContentType
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ContentType", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.ContentType;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ContentType", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.ContentType = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(4)]

		public virtual string ContentTypeAttr
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ContentTypeAttr", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.ContentTypeAttr;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ContentTypeAttr", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.ContentTypeAttr = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(5)]

		public virtual string Message
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Message", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.Message;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Message", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.Message = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]

		public virtual string MessageHeaders
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MessageHeaders", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.MessageHeaders;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MessageHeaders", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.MessageHeaders = value;
			}
		}

		/// <summary>
		/// The count is settable as well as readable; whatever is assigned goes straight to the
		/// control, with no range check in this wrapper.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(12)]

		public virtual int PartCount
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PartCount", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.PartCount;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PartCount", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.PartCount = value;
			}
		}

		/// <summary>
		/// Untyped COM value passed through as is in both directions; its actual type is whatever
		/// the control returns or accepts.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(20)]

		public virtual System.Object MessageB
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MessageB", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.MessageB;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MessageB", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.MessageB = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(22)]

		public virtual string OK
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OK", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.OK;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OK", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.OK = value;
			}
		}

		/// <summary>
		/// Follows the same hidden and forwarded pattern as the other properties.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(242)]
		public virtual int CharsetMode
		{
			get
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CharsetMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return ocx.CharsetMode;
			}

			set
			{
				if(ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CharsetMode", AxHost.ActiveXInvokeKind.PropertySet);
				}

				ocx.CharsetMode = value;
			}
		}

		/// <summary>
		/// Raised only through RaiseOnProgress, which is called from the sink while the control
		/// runs an operation; it stays silent if CreateSink could not connect.
		/// </summary>
		public event _IMIMEEvents_ProgressEventHandler Progress;

		/// <summary>
		/// Forwards straight to the control with no arguments; like every method here, it needs the
		/// control attached.
		/// </summary>
		public virtual void OnEndPage()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("OnEndPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.OnEndPage();
		}

		/// <summary>
		/// piUnk is passed to the control untouched; this wrapper neither checks nor converts it.
		/// </summary>
		public virtual void OnStartPage(Object piUnk)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("OnStartPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.OnStartPage(piUnk);
		}

		/// <summary>
		/// Forwarding method; any effect on message or part state is decided by the control, not
		/// here.
		/// </summary>
		public virtual void ResetData()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ResetData", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.ResetData();
		}

		/// <summary>
		/// The encode and decode methods take no arguments, so their inputs and outputs travel
		/// through the properties and part accessors set before or read after the call.
		/// </summary>
		public virtual void EncodeToString()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("EncodeToString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.EncodeToString();
		}

		public virtual void EncodeToFile()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("EncodeToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.EncodeToFile();
		}

		public virtual void DecodeFromString()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("DecodeFromString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.DecodeFromString();
		}

		public virtual void DecodeFromFile()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("DecodeFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.DecodeFromFile();
		}

		public  virtual void AboutBox()
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.AboutBox();
		}

		/// <summary>
		/// The part accessors come in get_/set_ pairs keyed by a short partIdx. The index goes to
		/// the control without bounds checking, so the valid range and the behaviour outside it are
		/// the control's.
		/// </summary>
		public virtual void set_PartDecodedStringB(short partIdx, Object pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartDecodedStringB", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartDecodedStringB(partIdx, pVal);
		}

		public virtual Object get_PartDecodedStringB(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartDecodedStringB", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartDecodedStringB(partIdx);
		}

		/// <summary>
		/// Size is an int per part, stored through the same index-based forwarding as the string
		/// accessors.
		/// </summary>
		public virtual void set_PartSize(short partIdx, int pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartSize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartSize(partIdx, pVal);
		}

		public virtual int get_PartSize(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartSize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartSize(partIdx);
		}

		public virtual void set_PartName(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartName", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartName(partIdx, pVal);
		}

		public virtual string get_PartName(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartName", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartName(partIdx);
		}

		public virtual void set_PartHeaders(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartHeaders", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartHeaders(partIdx, pVal);
		}

		public virtual string get_PartHeaders(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartHeaders", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartHeaders(partIdx);
		}

		public virtual void set_PartFilename(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartFilename", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartFilename(partIdx, pVal);
		}

		public virtual string get_PartFilename(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartFilename", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartFilename(partIdx);
		}

		/// <summary>
		/// The encoding uses the interop enum type, so no conversion happens in the wrapper.
		/// </summary>
		public virtual void set_PartEncoding(short partIdx, MIMELib.TPartEncoding pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartEncoding", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartEncoding(partIdx, pVal);
		}

		public virtual MIMELib.TPartEncoding get_PartEncoding(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartEncoding", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartEncoding(partIdx);
		}

		public virtual void set_PartDecodedString(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartDecodedString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartDecodedString(partIdx, pVal);
		}

		public virtual string get_PartDecodedString(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartDecodedString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartDecodedString(partIdx);
		}

		/// <summary>
		/// The value is a string per part; like the other part setters, it is handed to the control
		/// without validation.
		/// </summary>
		public virtual void set_PartDecodedFile(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartDecodedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartDecodedFile(partIdx, pVal);
		}

		public virtual string get_PartDecodedFile(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartDecodedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartDecodedFile(partIdx);
		}

		public virtual void set_PartContentTypeAttr(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartContentTypeAttr", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartContentTypeAttr(partIdx, pVal);
		}

		public virtual string get_PartContentTypeAttr(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartContentTypeAttr", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartContentTypeAttr(partIdx);
		}

		public virtual void set_PartContentType(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartContentType", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartContentType(partIdx, pVal);
		}

		public virtual string get_PartContentType(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartContentType", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartContentType(partIdx);
		}

		public virtual void set_PartContentId(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartContentId", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartContentId(partIdx, pVal);
		}

		public virtual string get_PartContentId(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartContentId", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartContentId(partIdx);
		}

		public virtual void set_PartContentDispositionAttr(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartContentDispositionAttr", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartContentDispositionAttr(partIdx, pVal);
		}

		public virtual string get_PartContentDispositionAttr(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartContentDispositionAttr", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return ocx.get_PartContentDispositionAttr(partIdx);
		}

		public virtual void set_PartContentDisposition(short partIdx, string pVal)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("set_PartContentDisposition", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			ocx.set_PartContentDisposition(partIdx, pVal);
		}

		public virtual string get_PartContentDisposition(short partIdx)
		{
			if(ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("get_PartContentDisposition", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			return ocx.get_PartContentDisposition(partIdx);
		}

		/// <summary>
		/// Any failure while connecting is swallowed: the host still works for properties and
		/// methods, but Progress never fires and the cookie stays null.
		/// </summary>
		protected override void CreateSink() 
		{
			try 
			{
				eventMulticaster = new AxMIMEEventMulticaster(this);
				// Registers eventMulticaster at the control's connection point for _IMIMEEvents;
				// the returned cookie is the only handle DetachSink has to undo it.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MIMELib._IMIMEEvents));
			} 
			catch(Exception) 
			{
			}
		}

		/// <summary>
		/// Failures are swallowed here too, including the case where CreateSink never set the
		/// cookie, so teardown never throws from this method.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{
				cookie.Disconnect();
			} 
			catch(Exception) 
			{
			}
		}

		/// <summary>
		/// If GetOcx fails or the object does not implement IMIME, the exception is swallowed and
		/// ocx stays null, so later member calls throw InvalidActiveXStateException instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try 
			{
				ocx = (MIMELib.IMIME)GetOcx();
			} 
			catch(Exception) 
			{
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the multicaster, can raise the event.
		/// The sender passed in is the AxMIME itself, not the COM object.
		/// </summary>
		internal void RaiseOnProgress(object sender, _IMIMEEvents_ProgressEvent e)
		{
			// With no subscribers this is skipped, and the argument's value goes back to the
			// control unchanged.
			if(Progress != null)
				Progress(sender, e);
		}

	} // AxMIME
}





namespace AxMIMELib
{
	
	/// <summary>
	/// Handler signature for AxMIME.Progress; the second argument is mutable, so a handler's change
	/// to percentDone is returned to the control.
	/// </summary>
	public delegate void _IMIMEEvents_ProgressEventHandler(object sender, _IMIMEEvents_ProgressEvent e);

} // AxMIMELib
