/*
 * Owns one native pointer and, when auto-delete is set, frees it through the subclass's
 * DeleteUnmanagedObject on Dispose or finalization. Attach binds the pointer, Detach clears it and
 * drops finalization, and Dispose calls DeleteUnmanagedObject and then Detach, so a second Dispose
 * does nothing.
 */
using System;
using System.Security.Permissions;

namespace Teigha.BoundaryRepresentation
{
  public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
  {
    internal void Attach(IntPtr unmanagedPointer, bool autoDelete)
    {
      // Rejects a zero pointer and any rebinding, so a wrapper that already holds a pointer cannot
      // be attached again until Detach clears it.
      if (unmanagedPointer == IntPtr.Zero || unmanagedPointer.Equals(m_imp) || m_imp != IntPtr.Zero)
        throw new InvalidOperationException();

      m_imp = unmanagedPointer;

      // Keeps finalizer registration in step with ownership, because a non-owning wrapper has
      // nothing to free.
      if (m_bAutoDelete && !autoDelete)
        System.GC.SuppressFinalize(this);
      else if (!m_bAutoDelete && autoDelete)
        System.GC.ReRegisterForFinalize(this);
      m_bAutoDelete = autoDelete;
      System.GC.KeepAlive(this);
    }

    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    internal DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
    {
      // Starts as owning so that Attach with autoDelete false takes the SuppressFinalize branch,
      // since a new object is already registered for finalization.
      m_bAutoDelete = true;
      Attach(unmanagedPointer, autoDelete);
    }

    internal void Detach()
    {
      m_imp = IntPtr.Zero;
      if (m_bAutoDelete)
        System.GC.SuppressFinalize(this);
      m_bAutoDelete = false;
      System.GC.KeepAlive(this);
    }

    internal bool IsDisposed
    {
      get { return m_imp == IntPtr.Zero; }
    }

    internal IntPtr UnmanagedObject
    {
      get { return m_imp; }
    }

    public override bool Equals(Object obj)
    {
      DisposableWrapper wrap = obj as DisposableWrapper;

      if(wrap == null)
        return false;

      GC.KeepAlive(this);
      return m_imp == wrap.m_imp;
    }

    protected abstract void DeleteUnmanagedObject();

    ~DisposableWrapper()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool fDisposing)
    {
      DisposeUnmanagedResources();
    }

    void DisposeUnmanagedResources()
    {
      if (m_bAutoDelete && (m_imp != IntPtr.Zero))
      {
        DeleteUnmanagedObject();
      }
      Detach();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    bool m_bAutoDelete;
    IntPtr m_imp;
  }
}
