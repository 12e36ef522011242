// Stand-in for Java.Interop, Android.Runtime, Java.Lang, Java.Util and Org.Json (parts of Mono.Android):
// called members only, as the bindings in 003_ComTwilioChat and the files of 002_AlmetecDroid use them.
// The JNI calls of JniPeerMembers reach the stand-in Java side (JavaRuntime.cs), which answers the
// members registered there and throws NotSupportedException for every other call.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }

    // Names the Java method that a managed method is exported as.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        readonly long value;

        public JniArgumentValue(IntPtr value)
        {
            this.value = value.ToInt64();
        }

        public JniArgumentValue(bool value)
        {
            this.value = value ? 1 : 0;
        }

        public JniArgumentValue(int value)
        {
            this.value = value;
        }

        public JniArgumentValue(long value)
        {
            this.value = value;
        }

        internal long Value
        {
            get { return value; }
        }
    }

    static class NoJava
    {
        public static NotSupportedException Call(string id)
        {
            return new NotSupportedException("No Java behind this JNI call in the stand-in: " + id);
        }
    }

    public class JniType
    {
        public JniObjectReference PeerReference { get; } = new JniObjectReference(IntPtr.Zero);
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType { get; } = new JniType();

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; } = new JniInstanceFields();

        public JniStaticFields StaticFields { get; } = new JniStaticFields();
    }

    public unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        // A bound Java class is created on the Java side; a managed subclass (a listener) is its own
        // Java object, which FinishCreateInstance makes known.
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            if (declaringType != members.ManagedPeerType)
            {
                return new JniObjectReference(JavaRuntime.NewHandle());
            }
            return JavaRuntime.Reference(JavaRuntime.Call(members.JniPeerTypeName, "<init>." + constructorSignature, null, parameters));
        }

        /// <summary>
        /// The constructor signature and parameters are ignored. Mono.Android runs the Java
        /// constructor at this point, but this stub only registers the managed object as its own
        /// Java object.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaRuntime.AddPeer((Java.Lang.Object)self);
        }

        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters);
        }

        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JavaRuntime.Reference(JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters));
        }

        public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (bool)JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters);
        }

        public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (int)JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters);
        }

        public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (long)JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters);
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters);
        }

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JavaRuntime.Reference(JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters));
        }

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (bool)JavaRuntime.Call(members.JniPeerTypeName, encodedMember, self, parameters);
        }
    }

    public unsafe class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
        {
            JavaRuntime.Call(members.JniPeerTypeName, encodedMember, null, parameters);
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return JavaRuntime.Reference(JavaRuntime.Call(members.JniPeerTypeName, encodedMember, null, parameters));
        }
    }

    public class JniInstanceFields
    {
        public long GetInt64Value(string encodedMember, IJavaPeerable self)
        {
            throw NoJava.Call(encodedMember);
        }

        public void SetValue(string encodedMember, IJavaPeerable self, long value)
        {
            throw NoJava.Call(encodedMember);
        }
    }

    public class JniStaticFields
    {
        public JniObjectReference GetObjectValue(string encodedMember)
        {
            throw NoJava.Call(encodedMember);
        }
    }

    // The generated events keep one listener object (the implementor) per Java object: the first
    // handler creates and installs it, the last one removed uninstalls it.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : class, TInterface
        {
            TImplementor current = implementor?.Target as TImplementor;
            if (current == null)
            {
                current = creator();
                implementor = new WeakReference(current);
                setListener(current);
            }
            add(current);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : class, TInterface
        {
            TImplementor current = implementor?.Target as TImplementor;
            if (current == null)
            {
                return;
            }
            remove(current);
            if (empty(current))
            {
                unsetListener(current);
                implementor = null;
            }
        }
    }
}

namespace Android.Runtime
{
    using Java.Interop;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string Connector { get; set; }

        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged. Mono.Android instead returns a wrapper that catches
        /// managed exceptions before they cross into Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    public static partial class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return JavaRuntime.Reference(text).Handle;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        /// <summary>
        /// The transfer argument is ignored, so this stub never deletes a local reference after
        /// reading the string as Mono.Android does.
        /// </summary>
        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            return (string)JavaRuntime.JavaObject(handle);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            throw new NotSupportedException("No Java arrays in the stand-in.");
        }
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            throw new NotSupportedException("No Java lists in the stand-in.");
        }
    }

    public static class JavaDictionary<TKey, TValue>
    {
        /// <summary>
        /// The dictionary is ignored and zero is always returned, so Java sees null. Mono.Android
        /// builds a Java map holding the entries and returns its handle.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IDictionary<TKey, TValue> dictionary)
        {
            return IntPtr.Zero;
        }
    }
}

namespace Java.Lang
{
    using Android.Runtime;
    using Java.Interop;

    public class Object : IJavaObject, IJavaPeerable
    {
        object managedValue;

        IntPtr handle;

        // Made in C#: it becomes known to Java when its handle is first asked for.
        readonly bool managedOnly;

        public Object()
        {
            managedOnly = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && managedOnly)
                {
                    handle = JavaRuntime.NewHandle();
                    JavaRuntime.AddPeer(this);
                }
                return handle;
            }
        }

        public virtual JniPeerMembers JniPeerMembers
        {
            get { return null; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return GetType(); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T)(object)JavaRuntime.Peer(handle, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>
        /// Mono.Android converts a string to a Java.Lang.String. Here the string is only kept in a
        /// managed field for ToString, and asking for the handle makes a fresh peer handle, not a
        /// Java string.
        /// </summary>
        public static implicit operator Object(string value)
        {
            return value == null ? null : new Object { managedValue = value };
        }

        public override string ToString()
        {
            return managedValue != null ? managedValue.ToString() : base.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Empty, whereas Mono.Android releases the object's JNI reference here. The handle and
        /// peer entries in JavaRuntime are left in place.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public sealed class Long : Object
    {
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
    }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
    }
}
