/*
 * Gives Role-based, typed access to a writable node set. The constructor builds Structure, Root
 * and Global from the node set and takes its expression parser, which must be an
 * Expression.ExpressionParser. Buffers are registered per thread in a lock-guarded dictionary, so
 * code on the current thread can find its input buffer. Warnings and info messages given with Role
 * objects are forwarded to the node set with each role's heap node.
 */
using System.Collections.Generic;
using System.Threading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
public partial class TypedRuleSet : System.IDisposable
{
  public readonly WritableNodeSet.WritableNodeSet WritableNodeSet;
  public readonly Global.Global Global;
  public readonly Root Root;
  public readonly HeapNode RoleNode;
	public readonly Expression.ExpressionParser ExpressionParser;
  public readonly Structure Structure;

  /// <summary>
  /// Keyed by thread, so each thread holds at most one buffer; registering a second from the same
  /// thread makes Add throw.
  /// </summary>
  readonly Dictionary<Thread, TypedRuleSetBuffer> buffers = new Dictionary<Thread, TypedRuleSetBuffer>();
  bool isDisposed = false;

  public TypedRuleSet(WritableNodeSet.WritableNodeSet writableNodeSet, HeapNode roleNode)
  {
    WritableNodeSet = writableNodeSet;
    RoleNode = roleNode;
    Structure = new Structure(writableNodeSet.Structure);
    Root = new Root(this);
    Global = new Global.Global(this);

    // A parser of another type makes this cast throw; a null parser passes the cast and is
    // rejected by the check below.
    ExpressionParser = (Expression.ExpressionParser)writableNodeSet.ExpressionParser;
    if (ExpressionParser == null) throw new System.ArgumentException();
  }

  internal void RegisterBuffer(TypedRuleSetBuffer buffer)
  {
    lock (buffers) buffers.Add(Thread.CurrentThread, buffer);
  }
  internal void UnregisterBuffer(TypedRuleSetBuffer buffer)
  {
    // Removes the entry keyed by the buffer's CreationThread rather than the calling thread.
    lock (buffers) buffers.Remove(buffer.CreationThread);
  }

  internal bool IsBuffered
  {
    get
    {
      lock (buffers) return buffers.ContainsKey(Thread.CurrentThread);
    }
  }

  internal InputBuffer InputBuffer
  {
    get
    {
      TypedRuleSetBuffer buffer;
      // Yields null when the current thread has no registered buffer.
      lock (buffers) if (buffers.TryGetValue(Thread.CurrentThread, out buffer)) return buffer.InputBuffer;
      return null;
    }
  }

  public void SendWarning(string message, string title, Role role)
  {
    if (role != null) WritableNodeSet.SendWarning(message, title, role.HeapNode);
    else WritableNodeSet.SendWarning(message, title, (HeapNode)null);
  }

  public void SendWarning(string message, string title, IEnumerable<Role> roles)
  {
    var nodes = new List<HeapNode>();
    // A null role in the sequence throws here, because its HeapNode is read.
    foreach (var node in roles) nodes.Add(node.HeapNode);
    WritableNodeSet.SendWarning(message, title, nodes);
  }

  public void SendInfo(string message, string title, Role role)
  {
    if (role != null) WritableNodeSet.SendInfo(message, title, role.HeapNode);
    else WritableNodeSet.SendInfo(message, title, (HeapNode)null);
  }

  public void SendInfo(string message, string title, IEnumerable<Role> roles)
  {
    var nodes = new List<HeapNode>();
    foreach (var node in roles) nodes.Add(node.HeapNode);
    WritableNodeSet.SendInfo(message, title, nodes);
  }
}
}
