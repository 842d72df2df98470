/*
 * Wraps a native shell handle and exposes its faces as a ShellFaceCollection. Faces passes a null
 * start, and GetFacesStartingFrom passes the caller's face.
 */
using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	[Wrapper("OdBrShell")]
	public sealed class Shell : BrepEntity
	{
		/// <summary>
		/// Reinterprets the stored handle as the native shell type, which gives a null pointer
		/// after disposal.
		/// </summary>
		internal unsafe OdBrShell* GetImpObj()
		{
			return (OdBrShell*)UnmanagedObject.ToPointer();
		}

		internal Shell(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of faces started with startFrom
		public ShellFaceCollection GetFacesStartingFrom(Face startFrom) { return new ShellFaceCollection(this, startFrom); }
		// returns collection of faces
		public ShellFaceCollection Faces { get { return new ShellFaceCollection(this, null); } }
	}
}
