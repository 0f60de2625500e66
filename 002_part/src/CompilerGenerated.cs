/*
 * Adapts methods into Boo's ICallable. Each sealed class keeps one delegate given to its
 * constructor. Its Call(object[]) takes the arguments it needs from the array by position,
 * converts them by cast, unboxing or a RuntimeServices call, and runs the delegate. The global
 * aliases let other files name these classes without the namespace. Every ICallable here except
 * IntAction returns null from Call, and the two adapters turn a CancelCallback into Unity's
 * GUI.WindowFunction or a thread-pool WaitCallback.
 */
global using CancelCallback = CompilerGenerated.CancelCallback;
global using NumberItemCallback = CompilerGenerated.NumberItemCallback;
global using StringCallback = CompilerGenerated.StringCallback;
global using MoveUpCallback = CompilerGenerated.MoveUpCallback;
global using ArrayListIndexAction = CompilerGenerated.ArrayListIndexAction;
global using ArrayListAction = CompilerGenerated.ArrayListAction;
global using ListItemCallback = CompilerGenerated.ListItemCallback;
global using IntAction = CompilerGenerated.IntAction;
global using ColorAction = CompilerGenerated.ColorAction;
global using TextureItemCallback = CompilerGenerated.TextureItemCallback;
global using TextureArrayCallback = CompilerGenerated.TextureArrayCallback;
global using RectCallback = CompilerGenerated.RectCallback;
global using WindowFuncAdapter = CompilerGenerated.WindowFuncAdapter;
using System;
using System.Collections;
using System.Threading;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The callable types Boo generated for the scripts: each wraps a method, is kept in an ICallable
/// field and is run with Call(object[]), its arguments cast, unboxed or coerced to the method's parameter types.
/// </summary>
namespace CompilerGenerated
{
	public sealed class CancelCallback : ICallable
	{
		readonly Action f;
		public CancelCallback(Action f) { this.f = f; }
		/// <summary>
		/// Never reads args, so Call(null) is valid here, and both adapters below rely on that.
		/// </summary>
		public object Call(object[] args) { f(); return null; }
	}

	public sealed class NumberItemCallback : ICallable
	{
		readonly Action<object> f;
		public NumberItemCallback(Action<object> f) { this.f = f; }
		/// <summary>
		/// Only args[0] is passed on, uncast; an empty array throws IndexOutOfRangeException before
		/// f runs.
		/// </summary>
		public object Call(object[] args) { f(args[0]); return null; }
	}

	public sealed class StringCallback : ICallable
	{
		readonly Action<string> f;
		public StringCallback(Action<string> f) { this.f = f; }
		public object Call(object[] args) { f((string)RuntimeServices.Coerce(args[0], typeof(string))); return null; }
	}

	public sealed class MoveUpCallback : ICallable
	{
		readonly Action<float> f;
		public MoveUpCallback(Action<float> f) { this.f = f; }
		public object Call(object[] args) { f(RuntimeServices.UnboxSingle(args[0])); return null; }
	}

	public sealed class ArrayListIndexAction : ICallable
	{
		readonly Action<ArrayList, int> f;
		public ArrayListIndexAction(Action<ArrayList, int> f) { this.f = f; }
		/// <summary>
		/// Two positional arguments: args[0] is cast to ArrayList, where null passes the reference
		/// cast, and args[1] is unboxed to int through RuntimeServices.
		/// </summary>
		public object Call(object[] args) { f((ArrayList)args[0], RuntimeServices.UnboxInt32(args[1])); return null; }
	}

	public sealed class ArrayListAction : ICallable
	{
		readonly Action<ArrayList> f;
		public ArrayListAction(Action<ArrayList> f) { this.f = f; }
		public object Call(object[] args) { f((ArrayList)args[0]); return null; }
	}

	public sealed class ListItemCallback : ICallable
	{
		readonly Action<object, int> f;
		public ListItemCallback(Action<object, int> f) { this.f = f; }
		public object Call(object[] args) { f(args[0], RuntimeServices.UnboxInt32(args[1])); return null; }
	}

	public sealed class IntAction : ICallable
	{
		readonly Func<int, object> f;
		/// <summary>
		/// Wraps an Action&lt;int&gt; in a Func that returns null, so one field and one Call body
		/// serve both constructors.
		/// </summary>
		public IntAction(Action<int> f) { this.f = i => { f(i); return null; }; }
		public IntAction(Func<int, object> f) { this.f = f; }
		/// <summary>
		/// The only callable here whose Call returns its delegate's result: a Func&lt;int,
		/// object&gt; that returns a string hands that string back to the caller.
		/// </summary>
		public object Call(object[] args) { return f(RuntimeServices.UnboxInt32(args[0])); }
	}

	public sealed class ColorAction : ICallable
	{
		readonly Action<Color> f;
		public ColorAction(Action<Color> f) { this.f = f; }
		/// <summary>
		/// An unboxing cast: args[0] must hold a boxed Color, so a null element throws
		/// NullReferenceException and any other boxed type throws InvalidCastException.
		/// </summary>
		public object Call(object[] args) { f((Color)args[0]); return null; }
	}

	public sealed class TextureItemCallback : ICallable
	{
		readonly Action<Texture2D> f;
		public TextureItemCallback(Action<Texture2D> f) { this.f = f; }
		/// <summary>
		/// A reference cast, so a null args[0] reaches f as null, while an element that is not a
		/// Texture2D throws InvalidCastException.
		/// </summary>
		public object Call(object[] args) { f((Texture2D)args[0]); return null; }
	}

	public sealed class TextureArrayCallback : ICallable
	{
		readonly Action<Texture2D[]> f;
		public TextureArrayCallback(Action<Texture2D[]> f) { this.f = f; }
		public object Call(object[] args) { f((Texture2D[])args[0]); return null; }
	}

	public sealed class RectCallback : ICallable
	{
		readonly Action<Rect> f;
		public RectCallback(Action<Rect> f) { this.f = f; }
		public object Call(object[] args) { f((Rect)args[0]); return null; }
	}

	/// <summary>
	/// Bridges a CancelCallback to Unity's GUI.WindowFunction, whose callback then runs through
	/// Call(null).
	/// </summary>
	public static class WindowFuncAdapter
	{
		/// <summary>A window function that ignores the window id it is given.</summary>
		public static GUI.WindowFunction Adapt(CancelCallback f) { return id => f.Call(null); }
	}

	public static class WaitCallbackAdapter
	{
		/// <summary>A thread-pool work item that ignores its state object.</summary>
		public static WaitCallback Adapt(CancelCallback f) { return state => f.Call(null); }
	}
}
