// Stand-in for the Windows Runtime: the Windows.Foundation.Metadata attributes that describe a
// Windows Runtime component, and the C#/WinRT runtime's attributes and object registry.
using System;
using System.Collections.Concurrent;

namespace Windows.Foundation.Metadata
{
    public enum ThreadingModel { STA = 1, MTA = 2, Both = 3 }

    public enum MarshalingType { None = 1, Agile = 2, Standard = 3 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(uint version) { }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Delegate)]
    public sealed class GuidAttribute : Attribute
    {
        public GuidAttribute(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k) { }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExclusiveToAttribute : Attribute
    {
        public ExclusiveToAttribute(Type typeName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ActivatableAttribute : Attribute
    {
        public ActivatableAttribute(uint version) { }
        public ActivatableAttribute(Type type, uint version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class StaticAttribute : Attribute
    {
        public StaticAttribute(Type type, uint version) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ThreadingAttribute : Attribute
    {
        public ThreadingAttribute(ThreadingModel model) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MarshalingBehaviorAttribute : Attribute
    {
        public MarshalingBehaviorAttribute(MarshalingType behavior) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OverloadAttribute : Attribute
    {
        public OverloadAttribute(string method) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DefaultOverloadAttribute : Attribute
    {
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ReadOnlyArrayAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class WriteOnlyArrayAttribute : Attribute { }
}

namespace WinRT
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class WindowsRuntimeTypeAttribute : Attribute { }

    public static class ComWrappersSupport
    {
        static readonly ConcurrentDictionary<IntPtr, WeakReference<object>> objects = new ConcurrentDictionary<IntPtr, WeakReference<object>>();

        public static void RegisterObjectForInterface(object obj, IntPtr thisPtr)
        {
            objects[thisPtr] = new WeakReference<object>(obj);
        }
    }
}
