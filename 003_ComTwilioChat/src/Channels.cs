/*
 * Wraps the Java Channels object, which lists, finds and creates chat channels. Some members
 * return a result directly: a Java list wrapped as an IList, read through JNI at the moment of the
 * call. The rest return nothing and instead pass a CallbackListener to Java, which reports the
 * result (a Channel, or a Paginator of ChannelDescriptor) through it. New channels come either
 * from CreateChannel or from a ChannelBuilder obtained through InvokeChannelBuilder. The nested
 * SortCriterion and SortOrder types supply the arguments for GetSubscribedChannelsSortedBy.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Lang;
using Org.Json;

namespace Com.Twilio.Chat
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']"
    [global::Android.Runtime.Register("com/twilio/chat/Channels", DoNotGenerateAcw = true)]
    public sealed partial class Channels : global::Java.Lang.Object
    {
        /// <summary>
        /// All JNI lookups for Channels go through this table. The methods below register an empty
        /// handler name, so none of them can be overridden from Java, which matches the class being
        /// sealed.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/twilio/chat/Channels", typeof(Channels));

        internal static IntPtr class_ref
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
        /// Internal and the only constructor here. Managed code therefore gets Channels instances
        /// only by wrapping existing Java references.
        /// </summary>
        internal Channels(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Every read makes a fresh JNI call and a fresh list wrapper, so store the result in a
        /// local when reading it several times. The IList is a wrapper over the Java list, not a
        /// managed copy.
        /// </summary>
        public unsafe IList<Channel> SubscribedChannels
        {
            [Register("getSubscribedChannels", "()Ljava/util/List;", "GetGetSubscribedChannelsHandler")]
            get
            {
                const string __id = "getSubscribedChannels.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<Channel>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets a ChannelBuilder from Java. Set fields with its With* methods, then call Build with
        /// a listener to create the channel.
        /// </summary>
        [Register("channelBuilder", "()Lcom/twilio/chat/Channels$ChannelBuilder;", "")]
        public unsafe Channels.ChannelBuilder InvokeChannelBuilder()
        {
            const string __id = "channelBuilder.()Lcom/twilio/chat/Channels$ChannelBuilder;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// A three-argument form of channel creation. The friendly name goes in as a local Java
        /// string, and null type or listener values become IntPtr.Zero.
        /// </summary>
        [Register("createChannel", "(Ljava/lang/String;Lcom/twilio/chat/Channel$ChannelType;Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void CreateChannel(string friendlyName, Channel.ChannelType type, CallbackListener<Channel> listener)
        {
            const string __id = "createChannel.(Ljava/lang/String;Lcom/twilio/chat/Channel$ChannelType;Lcom/twilio/chat/CallbackListener;)V";
            IntPtr native_friendlyName = JNIEnv.NewString(friendlyName);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_friendlyName);
                __args[1] = new global::Java.Interop.JniArgumentValue(type == null ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                __args[2] = new global::Java.Interop.JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_friendlyName);
                global::System.GC.KeepAlive(type);
                global::System.GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// `new` hides Java.Lang.Object.Dispose and only calls the Java dispose method. If this
        /// object is disposed through an IDisposable or Java.Lang.Object reference, the base
        /// Dispose runs instead of this one.
        /// </summary>
        [Register("dispose", "()V", "")]
        public new unsafe void Dispose()
        {
            const string __id = "dispose.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        /// <summary>
        /// The string goes to Java unchanged, and the channel is delivered through the listener
        /// rather than returned.
        /// </summary>
        [Register("getChannel", "(Ljava/lang/String;Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetChannel(string channelSidOrUniqueName, CallbackListener<Channel> listener)
        {
            const string __id = "getChannel.(Ljava/lang/String;Lcom/twilio/chat/CallbackListener;)V";
            IntPtr native_channelSidOrUniqueName = JNIEnv.NewString(channelSidOrUniqueName);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_channelSidOrUniqueName);
                __args[1] = new global::Java.Interop.JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_channelSidOrUniqueName);
                global::System.GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Returns the members matching the identity as a wrapped Java list. The local string
        /// created for the identity is deleted in finally after the list has been wrapped.
        /// </summary>
        [Register("getMembersByIdentity", "(Ljava/lang/String;)Ljava/util/List;", "")]
        public unsafe IList<Member> GetMembersByIdentity(string identity)
        {
            const string __id = "getMembersByIdentity.(Ljava/lang/String;)Ljava/util/List;";
            IntPtr native_identity = JNIEnv.NewString(identity);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_identity);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Android.Runtime.JavaList<Member>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_identity);
            }
        }

        /// <summary>
        /// The listener receives a Paginator&lt;ChannelDescriptor&gt;. The KeepAlive keeps the
        /// listener's handle valid during the Java call.
        /// </summary>
        [Register("getPublicChannelsList", "(Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetPublicChannelsList(CallbackListener<Paginator<ChannelDescriptor>> listener)
        {
            const string __id = "getPublicChannelsList.(Lcom/twilio/chat/CallbackListener;)V";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            global::System.GC.KeepAlive(listener);
        }

        /// <summary>
        /// Passes the two Java enum constants, with null sent as IntPtr.Zero, and wraps the list
        /// Java returns. KeepAlive runs after the list is wrapped so that both handles stay valid
        /// for the entire call.
        /// </summary>
        [Register("getSubscribedChannelsSortedBy", "(Lcom/twilio/chat/Channels$SortCriterion;Lcom/twilio/chat/Channels$SortOrder;)Ljava/util/List;", "")]
        public unsafe IList<Channel> GetSubscribedChannelsSortedBy(Channels.SortCriterion criterion, Channels.SortOrder order)
        {
            const string __id = "getSubscribedChannelsSortedBy.(Lcom/twilio/chat/Channels$SortCriterion;Lcom/twilio/chat/Channels$SortOrder;)Ljava/util/List;";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(criterion == null ? IntPtr.Zero : ((global::Java.Lang.Object)criterion).Handle);
            __args[1] = new global::Java.Interop.JniArgumentValue(order == null ? IntPtr.Zero : ((global::Java.Lang.Object)order).Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            IList<Channel> __ret = global::Android.Runtime.JavaList<Channel>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(criterion);
            global::System.GC.KeepAlive(order);
            return __ret;
        }

        /// <summary>
        /// Follows the same listener pattern as GetPublicChannelsList, but calls the Java
        /// getUserChannelsList method.
        /// </summary>
        [Register("getUserChannelsList", "(Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetUserChannelsList(CallbackListener<Paginator<ChannelDescriptor>> listener)
        {
            const string __id = "getUserChannelsList.(Lcom/twilio/chat/CallbackListener;)V";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            global::System.GC.KeepAlive(listener);
        }
    }
}
