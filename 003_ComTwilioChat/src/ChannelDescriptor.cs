/*
 * Wraps a Java channel descriptor object so C# code can read its fields and request the full
 * channel through JNI. Each property getter calls the matching Java getter, looked up by a
 * name-and-signature id in the shared _members table. Object results arrive as local references
 * and are turned into managed strings, dates, a JSONObject or a status object. The three count
 * properties return Java longs directly. The only constructor is internal and takes an existing
 * handle, so instances only ever wrap Java objects that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Twilio.Chat{
    [Register ("com/twilio/chat/ChannelDescriptor", DoNotGenerateAcw = true)]
    public sealed class ChannelDescriptor : Java.Lang.Object {
        /// <summary>
        /// One lookup table shared by every member below, keyed by the Java class name; if that
        /// name does not match the Java class exactly, every method lookup fails.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChannelDescriptor", typeof (ChannelDescriptor));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same peer type as _members.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// stands for; both come from _members so they always agree.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The transfer value tells the base class whether this wrapper takes over, copies or only
        /// borrows the given Java reference.
        /// </summary>
        internal ChannelDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public unsafe JSONObject Attributes {
            [Register ("getAttributes", "()Lorg/json/JSONObject;", "GetGetAttributesHandler")]
            get {
                // The id is the Java method name, a dot, then its JNI signature; each id below
                // follows this form and must match the Java method exactly.
                const string id = "getAttributes.()Lorg/json/JSONObject;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                // TransferLocalRef hands the returned local reference to the new wrapper, which
                // releases it; result.Handle must not be used after this line.
                return Java.Lang.Object.GetObject<JSONObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string CreatedBy {
            [Register ("getCreatedBy", "()Ljava/lang/String;", "GetGetCreatedByHandler")]
            get {
                const string id = "getCreatedBy.()Ljava/lang/String;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                // JNIEnv.GetString copies the Java string into a managed string and releases the
                // local reference in the same step.
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Java.Util.Date DateCreated {
            [Register ("getDateCreated", "()Ljava/util/Date;", "GetGetDateCreatedHandler")]
            get {
                const string id = "getDateCreated.()Ljava/util/Date;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return Java.Lang.Object.GetObject<Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Java.Util.Date DateUpdated {
            [Register ("getDateUpdated", "()Ljava/util/Date;", "GetGetDateUpdatedHandler")]
            get {
                const string id = "getDateUpdated.()Ljava/util/Date;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return Java.Lang.Object.GetObject<Java.Util.Date> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string FriendlyName {
            [Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler")]
            get {
                const string id = "getFriendlyName.()Ljava/lang/String;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe long MembersCount {
            [Register ("getMembersCount", "()J", "GetGetMembersCountHandler")]
            get {
                const string id = "getMembersCount.()J";
                // The signature suffix J means the Java method returns a long, which maps straight
                // to a C# long, so no reference handling is needed.
                return _members.InstanceMethods.InvokeAbstractInt64Method (id, this, null);
            }
        }

        public unsafe long MessagesCount {
            [Register ("getMessagesCount", "()J", "GetGetMessagesCountHandler")]
            get {
                const string id = "getMessagesCount.()J";
                return _members.InstanceMethods.InvokeAbstractInt64Method (id, this, null);
            }
        }

        public unsafe string Sid {
            [Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
            get {
                const string id = "getSid.()Ljava/lang/String;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Channel.ChannelStatus Status {
            [Register ("getStatus", "()Lcom/twilio/chat/Channel$ChannelStatus;", "GetGetStatusHandler")]
            get {
                const string id = "getStatus.()Lcom/twilio/chat/Channel$ChannelStatus;";
                // The $ in the signature names a nested Java class, which maps to the managed
                // Channel.ChannelStatus type.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return Java.Lang.Object.GetObject<Channel.ChannelStatus> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe long UnconsumedMessagesCount {
            [Register ("getUnconsumedMessagesCount", "()J", "GetGetUnconsumedMessagesCountHandler")]
            get {
                const string id = "getUnconsumedMessagesCount.()J";
                // Same long-returning path as MembersCount and MessagesCount, just with a
                // different Java getter.
                return _members.InstanceMethods.InvokeAbstractInt64Method (id, this, null);
            }
        }

        public unsafe string UniqueName {
            [Register ("getUniqueName", "()Ljava/lang/String;", "GetGetUniqueNameHandler")]
            get {
                const string id = "getUniqueName.()Ljava/lang/String;";
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("getChannel", "(Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetChannel (CallbackListener<Channel> listener)
        {
            const string id = "getChannel.(Lcom/twilio/chat/CallbackListener;)V";
            // A one-slot buffer on the stack holds the single argument; it lives only for the
            // duration of this call.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            // A null listener is passed as a zero handle, which Java receives as null.
            args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod (id, this, args);
            // Keeps listener from being collected before the JNI call returns, so its handle stays
            // valid for as long as Java uses it during the call.
            GC.KeepAlive (listener);
        }
    }
}
