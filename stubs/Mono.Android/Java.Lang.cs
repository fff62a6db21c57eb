// Stand-in for the Android platform (Mono.Android): Java.Lang and Android.Runtime, as far as the app uses them.
using System;
using System.Threading;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable { }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }
}

namespace Java.Lang
{
    /// <summary>Root of every Java type. Boxed values (Tag, JSON values) keep the .NET value they wrap.</summary>
    public class Object : Android.Runtime.IJavaObject
    {
        internal object Value;

        public Object() { }

        internal static Object Wrap(object value) => value == null ? null : value as Object ?? new Object { Value = value };

        public Class Class => new Class(Value != null ? Value.GetType() : GetType());

        public void Dispose() { Dispose(true); }

        protected virtual void Dispose(bool disposing) { }

        public override string ToString() => Value != null ? Value.ToString() : base.ToString();

        public override bool Equals(object obj) => Value != null && obj is Object o ? Equals(Value, o.Value) : base.Equals(obj);

        public override int GetHashCode() => Value != null ? Value.GetHashCode() : base.GetHashCode();

        public static implicit operator Object(int value) => Wrap(value);
        public static implicit operator Object(long value) => Wrap(value);
        public static implicit operator Object(bool value) => Wrap(value);
        public static implicit operator Object(string value) => Wrap(value);
        public static explicit operator int(Object value) => Convert.ToInt32(value.Value);
        public static explicit operator long(Object value) => Convert.ToInt64(value.Value);
        public static explicit operator bool(Object value) => (bool)value.Value;
        public static explicit operator string(Object value) => value?.Value?.ToString();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception inner) : base(message, inner) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, System.Exception inner) : base(message, inner) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    public interface IRunnable : Android.Runtime.IJavaObject
    {
        void Run();
    }

    public sealed class Runnable : Object, IRunnable
    {
        readonly Action handler;
        public Runnable(Action handler) { this.handler = handler; }
        public void Run() => handler();
    }

    public sealed class StringBuilder : Object
    {
        readonly System.Text.StringBuilder sb = new System.Text.StringBuilder();
        public StringBuilder Append(string s) { sb.Append(s); return this; }
        public int Length() => sb.Length;
        public void SetLength(int length) => sb.Length = length;
        public override string ToString() => sb.ToString();
    }

    /// <summary>Reflection over Java classes. The stand-in has no hidden platform methods to reach, so lookups fail as on a device that lacks them.</summary>
    public sealed class Class : Object
    {
        readonly Type type;
        internal Class(Type type) { this.type = type; }
        public string Name => type.FullName;
        /// <summary>
        /// Every name throws here, even a class that exists, unlike Java, which loads it.
        /// </summary>
        public static Class ForName(string className) => throw new ClassNotFoundException(className);
        public Reflect.Field GetDeclaredField(string name) => throw new NoSuchFieldException(name);
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => throw new NoSuchMethodException(name);
    }

    public sealed class Boolean : Object
    {
        public static Class Type => new Class(typeof(bool));
    }

    public class ReflectiveOperationException : Exception { public ReflectiveOperationException(string message) : base(message) { } }
    public class ClassNotFoundException : ReflectiveOperationException { public ClassNotFoundException(string message) : base(message) { } }
    public class NoSuchFieldException : ReflectiveOperationException { public NoSuchFieldException(string message) : base(message) { } }
    public class NoSuchMethodException : ReflectiveOperationException { public NoSuchMethodException(string message) : base(message) { } }
}

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object
    {
        public bool Accessible { get; set; }
        /// <summary>
        /// This always returns null here, while Java's Field.get returns the field's value.
        /// </summary>
        public Java.Lang.Object Get(Java.Lang.Object obj) => null;
    }

    public sealed class Method : Java.Lang.Object
    {
        public bool Accessible { get; set; }
        /// <summary>
        /// This always returns null, and the method never runs. Java calls it and returns its
        /// result.
        /// </summary>
        public Java.Lang.Object Invoke(Java.Lang.Object receiver, params Java.Lang.Object[] args) => null;
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly string tag;
        Locale(string tag) { this.tag = tag; }
        public static Locale Italian => new Locale("it");
        /// <summary>
        /// The .NET culture name keeps its hyphen, as in it-IT, while Java's Locale.toString writes
        /// it_IT.
        /// </summary>
        public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentCulture.Name);
        public override string ToString() => tag;
    }
}

namespace Java.Util.Jar
{
    public class Attributes : Java.Lang.Object { }
}

namespace Java.Util.Concurrent
{
    public interface IExecutor : Android.Runtime.IJavaObject
    {
        void Execute(Java.Lang.IRunnable command);
    }

    public interface IExecutorService : IExecutor
    {
        void Shutdown();
    }

    public static class Executors
    {
        public static IExecutorService NewSingleThreadExecutor() => new SingleThreadExecutor();

        /// <summary>Runs the submitted tasks one after the other on its own thread, like java.util.concurrent's single-thread executor.</summary>
        sealed class SingleThreadExecutor : Java.Lang.Object, IExecutorService
        {
            readonly System.Collections.Concurrent.BlockingCollection<Java.Lang.IRunnable> queue = new System.Collections.Concurrent.BlockingCollection<Java.Lang.IRunnable>();

            public SingleThreadExecutor()
            {
                new Thread(() =>
                {
                    foreach (var task in queue.GetConsumingEnumerable())
                    {
                        try { task.Run(); }
                        catch (System.Exception e) { Android.Util.Log.Uncaught(e); }
                    }
                }) { IsBackground = true, Name = "pool-thread" }.Start();
            }

            public void Execute(Java.Lang.IRunnable command) => queue.Add(command);

            public void Shutdown() => queue.CompleteAdding();
        }
    }
}
