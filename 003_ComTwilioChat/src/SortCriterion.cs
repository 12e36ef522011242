/*
 * Mirrors the Java enum Channels$SortCriterion, which supplies the sort key for
 * Channels.GetSubscribedChannelsSortedBy. Each constant is read from its Java static field on
 * every access instead of being cached in a managed field. Converting to and from ints and names,
 * and listing all constants, are left to Java methods, so the managed side keeps no table of
 * values of its own.
 */
using System;

using Android.Runtime;
using Java.Lang;
using Org.Json;

namespace Com.Twilio.Chat
{
    public sealed partial class Channels
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/class[@name='SortCriterion']"
        [Register("com/twilio/chat/Channels$SortCriterion", DoNotGenerateAcw = true)]
        public sealed class SortCriterion : global::Java.Lang.Enum
        {
            /// <summary>
            /// `new` hides the inherited table, so static fields and methods are looked up on
            /// Channels$SortCriterion.
            /// </summary>
            internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/twilio/chat/Channels$SortCriterion", typeof(SortCriterion));

            /// <summary>
            /// The id joins the Java field name and its JNI type signature, and both must match the
            /// Java field exactly or the lookup fails. Each access repeats the lookup.
            /// </summary>
            [Register("FRIENDLY_NAME")]
            public static Channels.SortCriterion FriendlyName
            {
                get
                {
                    const string __id = "FRIENDLY_NAME.Lcom/twilio/chat/Channels$SortCriterion;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<Channels.SortCriterion>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("LAST_MESSAGE")]
            public static Channels.SortCriterion LastMessage
            {
                get
                {
                    const string __id = "LAST_MESSAGE.Lcom/twilio/chat/Channels$SortCriterion;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<Channels.SortCriterion>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UNIQUE_NAME")]
            public static Channels.SortCriterion UniqueName
            {
                get
                {
                    const string __id = "UNIQUE_NAME.Lcom/twilio/chat/Channels$SortCriterion;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<Channels.SortCriterion>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so constants are obtained only through the static properties or methods
            /// below and never constructed directly.
            /// </summary>
            internal SortCriterion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Calls Java's getValue each time it is read. The int it returns is the kind of value
            /// FromInt accepts.
            /// </summary>
            public unsafe int Value
            {
                [Register("getValue", "()I", "GetGetValueHandler")]
                get
                {
                    const string __id = "getValue.()I";
                    var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
                    return __rm;
                }
            }

            /// <summary>
            /// The int goes to Java as a plain JNI int, and the int-to-constant mapping lives
            /// entirely in the Java fromInt.
            /// </summary>
            [Register("fromInt", "(I)Lcom/twilio/chat/Channels$SortCriterion;", "")]
            public static unsafe Channels.SortCriterion FromInt(int value)
            {
                const string __id = "fromInt.(I)Lcom/twilio/chat/Channels$SortCriterion;";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(value);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<Channels.SortCriterion>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Expects the Java constant name, such as "LAST_MESSAGE", not the C# property name
            /// "LastMessage". Java's enum valueOf throws IllegalArgumentException for a name it
            /// does not know.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortCriterion;", "")]
            public static unsafe Channels.SortCriterion ValueOf(string name)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortCriterion;";
                IntPtr native_name = JNIEnv.NewString(name);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    return global::Java.Lang.Object.GetObject<Channels.SortCriterion>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            /// <summary>
            /// Java's values() lists the constants in declaration order. The Java array is
            /// converted into a managed SortCriterion array, so its length equals the number of
            /// Java constants.
            /// </summary>
            [Register("values", "()[Lcom/twilio/chat/Channels$SortCriterion;", "")]
            public static unsafe Channels.SortCriterion[] Values()
            {
                const string __id = "values.()[Lcom/twilio/chat/Channels$SortCriterion;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return (Channels.SortCriterion[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Channels.SortCriterion));
            }
        }
    }
}
