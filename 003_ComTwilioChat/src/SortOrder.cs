/*
 * Mirrors the Java enum Channels$SortOrder, which supplies the sort direction for
 * Channels.GetSubscribedChannelsSortedBy. Its two constants are read from Java static fields on
 * each access. The int conversion, name lookup and full listing are all delegated to Java, in the
 * same way as SortCriterion.
 */
using System;

using Android.Runtime;
using Java.Lang;
using Org.Json;

namespace Com.Twilio.Chat
{
    public sealed partial class Channels
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/class[@name='SortOrder']"
        [Register("com/twilio/chat/Channels$SortOrder", DoNotGenerateAcw = true)]
        public sealed class SortOrder : global::Java.Lang.Enum
        {
            /// <summary>
            /// `new` hides the inherited table, so every lookup in this type targets
            /// Channels$SortOrder.
            /// </summary>
            internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/twilio/chat/Channels$SortOrder", typeof(SortOrder));

            /// <summary>
            /// The field name and its JNI signature in the id must match the Java field exactly.
            /// The value is fetched again on every read.
            /// </summary>
            [Register("ASCENDING")]
            public static Channels.SortOrder Ascending
            {
                get
                {
                    const string __id = "ASCENDING.Lcom/twilio/chat/Channels$SortOrder;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<Channels.SortOrder>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DESCENDING")]
            public static Channels.SortOrder Descending
            {
                get
                {
                    const string __id = "DESCENDING.Lcom/twilio/chat/Channels$SortOrder;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<Channels.SortOrder>(__v.Handle, JniHandleOwnership.TransferLocalRef);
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
            /// Internal, so SortOrder values come only from the static members of this type.
            /// </summary>
            internal SortOrder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The int comes from Java's getValue on each read and can be passed back into FromInt.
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
            /// Maps an int to a constant entirely on the Java side. This wrapper adds no checks of
            /// its own.
            /// </summary>
            [Register("fromInt", "(I)Lcom/twilio/chat/Channels$SortOrder;", "")]
            public static unsafe Channels.SortOrder FromInt(int value)
            {
                const string __id = "fromInt.(I)Lcom/twilio/chat/Channels$SortOrder;";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(value);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<Channels.SortOrder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Takes the Java constant name, "ASCENDING" or "DESCENDING", not the C# property name.
            /// Java's enum valueOf throws IllegalArgumentException for any other name.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortOrder;", "")]
            public static unsafe Channels.SortOrder ValueOf(string name)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortOrder;";
                IntPtr native_name = JNIEnv.NewString(name);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    return global::Java.Lang.Object.GetObject<Channels.SortOrder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            /// <summary>
            /// Returns the constants in Java declaration order as a managed array converted from
            /// the Java array.
            /// </summary>
            [Register("values", "()[Lcom/twilio/chat/Channels$SortOrder;", "")]
            public static unsafe Channels.SortOrder[] Values()
            {
                const string __id = "values.()[Lcom/twilio/chat/Channels$SortOrder;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return (Channels.SortOrder[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Channels.SortOrder));
            }
        }
    }
}
