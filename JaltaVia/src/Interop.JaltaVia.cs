/*
 * Declares the managed COM interop types for a licensed COM control: an enum of condition values,
 * a dual interface with eight properties and two boolean methods, an empty dispatch event source,
 * and the coclass that binds them. The runtime supplies every member body and forwards each call
 * into the COM object by DispId or vtable slot. __JaltaVia_EventProvider keeps the object's
 * connection point container. Once Init runs, it holds the connection point for the __JaltaVia IID
 * and a list of sink helpers, each of which keeps one advise cookie.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

#pragma warning disable 0108
namespace JaltaVia 
{
	#region Enums
	/// <summary>
	/// The values travel as plain ints: the lCondition property is typed int, so callers cast, and
	/// CON_BOTH arrives as 2.
	/// </summary>
	[Guid("A01BD224-35E8-4321-820D-D81F8908BBC8")]
	public enum lCondition
	{
		/// <summary>
		/// The numeric values cross the COM boundary and must stay as they are.
		/// </summary>
		CON_PROGRAMMER = 0,
		CON_END_USER = 1,
		CON_BOTH = 2
	}

	#endregion

	#region Interfaces

	#region JaltaVia
	/// <summary>
	/// For a ComImport interface, the declaration order sets the vtable slot order, so members must
	/// not be reordered or inserted; FDual also exposes them through IDispatch.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)] 
	[Guid("FE151C71-A00A-413A-8F30-A48A8DA498FB")]
	public interface _JaltaVia
	{
		/// <summary>
		/// The DispIds must match the same members on JaltaViaClass, since late-bound calls go
		/// through these numbers.
		/// </summary>
		[DispId(0x68030000)]
		int lOneTimeOf
		{
			// InternalCall with MethodCodeType.Runtime means there is no managed body, and the
			// runtime routes the accessor into the COM object.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030001)]
		string sProgram
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030002)]
		int lInterval
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// The picture is passed as a COM interface reference from the stdole library.
		/// </summary>
		[DispId(0x68030003)]
		stdole.StdPicture picoMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030004)]
		string sURL
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030005)]
		string sLicenseText
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030006)]
		bool bShowOnceAtRuntime
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030007)]
		int lCondition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// The value is written in decimal, unlike the hex property DispIds above; only the number
		/// itself must agree with JaltaViaClass.
		/// </summary>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] 
		bool bGetThisLicAvailable();

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] 
		bool bGetLicenseStatus();
	}

	#endregion

	#region __JaltaVia
	/// <summary>
	/// This outgoing interface is dispatch-only, so the object calls sinks through IDispatch, and
	/// it declares no members to forward.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("D38BED80-EAF6-4F26-AB24-8B8F2D29397C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __JaltaVia
	{
	}

	/// <summary>
	/// ComEventInterface ties this interface to the source interface and to the provider class the
	/// runtime creates when events are hooked; it declares no events.
	/// </summary>
	[ComEventInterface(typeof(__JaltaVia), typeof(__JaltaVia_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __JaltaVia_Event
	{
	}

	#endregion

	#endregion

	#region CoClasses

	#region JaltaViaClass
	/// <summary>
	/// CoClass lets C# write new JaltaVia() on this interface, and the compiler turns that into
	/// creating a JaltaViaClass.
	/// </summary>
	[CoClass(typeof(JaltaViaClass))]
	public interface JaltaVia : _JaltaVia
	{ 
	}

	/// <summary>
	/// FLicensed means creation needs a license, and FControl marks a control; ComSourceInterfaces
	/// takes a double-null-terminated list naming __JaltaVia.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)] 
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("JaltaVia.__JaltaVia\0\0")]
	[ComImport()]
	[Guid("56599AAB-C4BF-46B9-98A5-3A9DF7C60AFC")]
	public class JaltaViaClass : _JaltaVia, JaltaVia, __JaltaVia_Event
	{
		/// <summary>
		/// Each member mirrors the _JaltaVia member with the same DispId, so calls through the
		/// class or the interface reach the same COM member.
		/// </summary>
		[DispId(0x68030000)]
		public virtual extern int lOneTimeOf
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030001)]
		public virtual extern string sProgram
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030002)]
		public virtual extern int lInterval
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030003)]
		public virtual extern stdole.StdPicture picoMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030004)]
		public virtual extern string sURL
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030005)]
		public virtual extern string sLicenseText
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030006)]
		public virtual extern bool bShowOnceAtRuntime
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x68030007)]
		public virtual extern int lCondition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] 
		public virtual extern bool bGetThisLicAvailable();

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] 
		public virtual extern bool bGetLicenseStatus();
	}

	#endregion

	#endregion

	#region EventProviders
	/// <summary>
	/// Implementing the empty source interface lets an instance be handed to Advise as the sink.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class __JaltaVia_SinkHelper : __JaltaVia
	{
		/// <summary>
		/// Zero means no advise cookie is held yet.
		/// </summary>
		public int m_dwCookie;
 
		internal __JaltaVia_SinkHelper ()
		{    
			m_dwCookie = 0;
		}
	}

	internal sealed partial class __JaltaVia_EventProvider : __JaltaVia_Event, IDisposable
	{
		/// <summary>
		/// Set once in the constructor; Init looks up the connection point through it.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per subscription and stays null until Init has run.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Filled by the out parameter of FindConnectionPoint in Init.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
	 
		/// <summary>
		/// Runs lazily, so the connection point and the sink list exist only after Init has been
		/// called.
		/// </summary>
		private void Init ()
		{
			// The IID of __JaltaVia selects which outgoing interface's connection point is
			// returned; it is passed by ref to match the COM signature.
			Guid iid = typeof(__JaltaVia).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}
		 
		public __JaltaVia_EventProvider(Object container)
		{
			// The cast throws InvalidCastException at construction unless the COM object exposes a
			// connection point container.
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}

		public void Dispose()
		{
			// Finalize is shared with the finalizer; SuppressFinalize follows so that cleanup is
			// not run a second time by the collector.
			Finalize();
			System.GC.SuppressFinalize(this);
		}
	}

	#endregion
}
#pragma warning restore 0108
