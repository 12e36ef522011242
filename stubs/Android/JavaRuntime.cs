// Part of the Mono.Android stand-in: the Java side that the JNI calls of the bindings reach. A Java
// object is a plain C# object known by a handle. A managed object handed to Java (a listener) gets a
// handle too, and Java calls it back on its own bound method: the one whose [Register] names that Java
// method and signature. Java classes answer only the members in Members (TwilioChatJava.cs); any other
// call throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
    static class JavaRuntime
    {
        // A Java method or constructor: the object it is called on (null when static or a
        // constructor) and its arguments as Java objects; returns a Java object, a value or null.
        internal delegate object Member(object self, object[] args);

        // Keyed "class.name.(signature)result", constructors "class.<init>.(signature)V".
        static readonly Dictionary<string, Member> members = TwilioChatJava.Members();

        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(new SameObject());
        static readonly Dictionary<IntPtr, Lang.Object> peers = new Dictionary<IntPtr, Lang.Object>();
        static long lastHandle;

        internal static IntPtr NewHandle()
        {
            lock (sync)
            {
                return new IntPtr(++lastHandle);
            }
        }

        // The managed side of a handle; a managed object that Java did not make is its own Java object.
        internal static void AddPeer(Lang.Object peer)
        {
            lock (sync)
            {
                peers[peer.Handle] = peer;
                if (!objects.ContainsKey(peer.Handle))
                {
                    objects[peer.Handle] = peer;
                }
            }
        }

        internal static object JavaObject(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (sync)
            {
                if (objects.TryGetValue(handle, out object javaObject))
                {
                    return javaObject;
                }
            }
            throw new NotSupportedException("No Java object behind handle " + handle);
        }

        internal static JniObjectReference Reference(object javaObject)
        {
            if (javaObject == null)
            {
                return new JniObjectReference(IntPtr.Zero);
            }
            if (javaObject is Lang.Object peer)
            {
                return new JniObjectReference(peer.Handle);
            }
            lock (sync)
            {
                if (!handles.TryGetValue(javaObject, out IntPtr handle))
                {
                    handle = new IntPtr(++lastHandle);
                    handles[javaObject] = handle;
                    objects[handle] = javaObject;
                }
                return new JniObjectReference(handle);
            }
        }

        // The managed object for a handle: its peer, else a new wrapper of the bound type (its
        // Invoker when that type is abstract).
        internal static Lang.Object Peer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (sync)
            {
                if (peers.TryGetValue(handle, out Lang.Object peer) && type.IsInstanceOfType(peer))
                {
                    return peer;
                }
            }
            JavaObject(handle);
            Type wrapperType = type.IsAbstract ? type.Assembly.GetType(type.FullName + "Invoker", true) : type;
            var wrapper = (Lang.Object)Activator.CreateInstance(wrapperType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
            lock (sync)
            {
                peers[handle] = wrapper;
            }
            return wrapper;
        }

        internal static unsafe object Call(string className, string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            string key = className + "." + encodedMember;
            if (!members.TryGetValue(key, out Member member))
            {
                throw NoJava.Call(key);
            }
            var types = ParameterTypes(encodedMember);
            var args = new object[types.Count];
            for (int i = 0; i < args.Length; i++)
            {
                long value = parameters[i].Value;
                switch (types[i][0])
                {
                    case 'Z':
                        args[i] = value != 0;
                        break;
                    case 'I':
                        args[i] = (int)value;
                        break;
                    case 'J':
                        args[i] = value;
                        break;
                    default:
                        args[i] = JavaObject(new IntPtr(value));
                        break;
                }
            }
            return member(self == null ? null : JavaObject(((Lang.Object)self).Handle), args);
        }

        // The JNI type of each parameter in "name.(params)result".
        static List<string> ParameterTypes(string encodedMember)
        {
            var types = new List<string>();
            int i = encodedMember.IndexOf('(') + 1;
            while (encodedMember[i] != ')')
            {
                int start = i;
                while (encodedMember[i] == '[')
                {
                    i++;
                }
                i = encodedMember[i] == 'L' ? encodedMember.IndexOf(';', i) + 1 : i + 1;
                types.Add(encodedMember.Substring(start, i - start));
            }
            return types;
        }

        // Java calls a managed object (a listener) back on the method bound to this Java method.
        internal static void CallBack(object listener, string name, string signature, params object[] javaArgs)
        {
            var peer = (Lang.Object)listener;
            MethodInfo method = BoundMethod(peer.GetType(), name, signature);
            if (method == null)
            {
                throw NoJava.Call(peer.GetType() + " has no method bound to " + name + signature);
            }
            var parameters = method.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
            {
                object javaArg = javaArgs[i];
                args[i] = javaArg == null || javaArg is Lang.Object || javaArg is string
                    ? javaArg
                    : Peer(Reference(javaArg).Handle, parameters[i].ParameterType);
            }
            try
            {
                method.Invoke(peer, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static MethodInfo BoundMethod(Type type, string name, string signature)
        {
            var types = new List<Type>();
            for (Type t = type; t != null; t = t.BaseType)
            {
                types.Add(t);
            }
            types.AddRange(type.GetInterfaces());
            return types
                .SelectMany(t => t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                .FirstOrDefault(m => m.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute bound && bound.Name == name && bound.Signature == signature);
        }

        sealed class SameObject : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
