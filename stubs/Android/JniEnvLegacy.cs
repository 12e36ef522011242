// Stand-in for the older JNIEnv/JValue surface of Mono.Android (FindClass, Get*ID, Call*Method,
// Start/FinishCreateInstance) and for Java.Interop.JavaConvert: called members only, as the
// 004_TwilioIPMessaging files built into 002 and the Com.Twilio.Chat listener types under
// 003_ComTwilioChat/src use them. No Java is behind them (the Java side of JavaRuntime.cs answers only
// the JniPeerMembers calls): every lookup, call or instance creation throws NotSupportedException;
// releasing a reference does nothing.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public struct JValue
    {
        readonly long value;

        public JValue(IntPtr value)
        {
            this.value = value.ToInt64();
        }

        public JValue(IJavaObject value)
        {
            this.value = value == null ? 0 : value.Handle.ToInt64();
        }

        public JValue(int value)
        {
            this.value = value;
        }

        public JValue(long value)
        {
            this.value = value;
        }
    }

    public static partial class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            throw NoJava.Call("FindClass " + classname);
        }

        /// <summary>
        /// A nonzero cached handle is returned as is, as in Mono.Android. A zero one throws here
        /// instead of looking the class up and filling the cache.
        /// </summary>
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle != IntPtr.Zero)
            {
                return cachedJniClassHandle;
            }
            throw NoJava.Call("FindClass " + classname);
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            throw NoJava.Call(name + "." + signature);
        }

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature)
        {
            throw NoJava.Call(name + "." + signature);
        }

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature)
        {
            throw NoJava.Call(name + "." + signature);
        }

        public static IntPtr GetStaticObjectField(IntPtr kls, IntPtr fieldID)
        {
            throw NoJava.Call("GetStaticObjectField");
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            throw NoJava.Call("GetObjectClass");
        }

        public static bool IsInstanceOf(IntPtr jobject, IntPtr kls)
        {
            throw NoJava.Call("IsInstanceOf");
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            throw NoJava.Call("GetClassNameFromInstance");
        }

        /// <summary>
        /// Returns the same handle rather than a new global reference as JNI does. The result
        /// therefore equals its argument, and DeleteGlobalRef has nothing to release.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return jobject;
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            throw NoJava.Call(type + " " + jniCtorSignature);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            throw NoJava.Call(jniClassName + " " + jniCtorSignature);
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            throw NoJava.Call("StartCreateInstance");
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            throw NoJava.Call(jniCtorSignature);
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            throw NoJava.Call("FinishCreateInstance");
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            throw NoJava.Call("CallVoidMethod");
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            throw NoJava.Call("CallNonvirtualVoidMethod");
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            throw NoJava.Call("CallIntMethod");
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            throw NoJava.Call("CallObjectMethod");
        }

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            throw NoJava.Call("CallStaticObjectMethod");
        }
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    public static class JavaConvert
    {
        public static T FromJniHandle<T>(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return default(T);
            }
            throw new NotSupportedException("No Java objects in the stand-in.");
        }
    }
}
