/*
 * Exposes the Java Channels$ChannelBuilder object to managed code, so a caller can set a new
 * channel's attributes, friendly name, type and unique name and then hand a CallbackListener to
 * Build. Each With* method turns its argument into a JNI value and calls the Java method through
 * the shared _members table, using an id made of the method name and its JNI signature. It then
 * wraps the Java builder that comes back, so calls can be chained, for example
 * builder.WithFriendlyName("general").WithType(t).Build(listener). The cb_* fields, the
 * Get*Handler methods and the n_* methods form the opposite path: they let Java call into a
 * managed subclass that overrides one of these virtual methods.
 */
using System;

using Android.Runtime;
using Java.Lang;
using Org.Json;

namespace Com.Twilio.Chat
{
    public sealed partial class Channels
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/class[@name='ChannelBuilder']"
        [Register("com/twilio/chat/Channels$ChannelBuilder", DoNotGenerateAcw = true)]
        public class ChannelBuilder : global::Java.Lang.Object
        {
            /// <summary>
            /// Binds this type to its JNI class name, and every method call and class-handle lookup
            /// in the builder goes through it. The `new` hides the inherited member of the same
            /// name, so lookups made here resolve against Channels$ChannelBuilder and not a base
            /// class.
            /// </summary>
            internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/twilio/chat/Channels$ChannelBuilder", typeof(ChannelBuilder));

            /// <summary>
            /// One cached delegate per overridable method. Each stays null until its Get*Handler
            /// first runs, and that handler then reuses it for every later request.
            /// </summary>
            private static global::System.Delegate cb_build_Lcom_twilio_chat_CallbackListener_;
            private static global::System.Delegate cb_withAttributes_Lorg_json_JSONObject_;
            private static global::System.Delegate cb_withFriendlyName_Ljava_lang_String_;
            private static global::System.Delegate cb_withType_Lcom_twilio_chat_Channel_ChannelType_;
            private static global::System.Delegate cb_withUniqueName_Ljava_lang_String_;

            /// <summary>
            /// The JNI class handle comes from the peer table, so it is not looked up by name each
            /// time.
            /// </summary>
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
            /// The only constructor here wraps an existing Java object instead of creating one.
            /// `transfer` says whether this wrapper takes over the JNI reference (TransferLocalRef)
            /// or leaves it with the caller (DoNotTransfer).
            /// </summary>
            protected ChannelBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The third argument of Build's Register attribute names this method, which is how
            /// Java reaches n_Build. The delegate is created on the first call only.
            /// </summary>
            private static global::System.Delegate GetBuild_Lcom_twilio_chat_CallbackListener_Handler()
            {
                if (cb_build_Lcom_twilio_chat_CallbackListener_ == null)
                    cb_build_Lcom_twilio_chat_CallbackListener_ = JNINativeWrapper.CreateDelegate(new global::System.Action<IntPtr, IntPtr, IntPtr>(n_Build_Lcom_twilio_chat_CallbackListener_));
                return cb_build_Lcom_twilio_chat_CallbackListener_;
            }

            /// <summary>
            /// Java calls into managed code here. Both handles are wrapped with DoNotTransfer
            /// because the references belong to the calling Java frame. Dispatch goes through the
            /// virtual Build, so a managed override runs.
            /// </summary>
            private static void n_Build_Lcom_twilio_chat_CallbackListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
            {
                var __this = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var listener = global::Java.Lang.Object.GetObject<CallbackListener>(native_listener, JniHandleOwnership.DoNotTransfer);
                __this.Build(listener);
            }

            /// <summary>
            /// Starts the Java build with the listener. A null listener is not rejected here and is
            /// sent to Java as a null reference (IntPtr.Zero). Nothing is returned to the caller.
            /// </summary>
            [Register("build", "(Lcom/twilio/chat/CallbackListener;)V", "GetBuild_Lcom_twilio_chat_CallbackListener_Handler")]
            public virtual unsafe void Build(CallbackListener listener)
            {
                const string __id = "build.(Lcom/twilio/chat/CallbackListener;)V";
                // A one-slot argument buffer on the stack. It lives only for this call, so there
                // is nothing to free.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                // Keeps the managed listener reachable until the Java call has returned. Its raw
                // handle was copied into __args beforehand, and without this a collection could
                // release the wrapper while Java was still using that handle.
                global::System.GC.KeepAlive(listener);
            }

            private static global::System.Delegate GetWithAttributes_Lorg_json_JSONObject_Handler()
            {
                if (cb_withAttributes_Lorg_json_JSONObject_ == null)
                    cb_withAttributes_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_WithAttributes_Lorg_json_JSONObject_));
                return cb_withAttributes_Lorg_json_JSONObject_;
            }

            /// <summary>
            /// Java calls into managed code for withAttributes. The builder returned by the managed
            /// WithAttributes is turned into a new local JNI reference, and Java receives that
            /// reference as the return value.
            /// </summary>
            private static IntPtr n_WithAttributes_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_attributes)
            {
                var __this = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var attributes = global::Java.Lang.Object.GetObject<JSONObject>(native_attributes, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithAttributes(attributes));
                return __ret;
            }

            /// <summary>
            /// Java's withAttributes returns a builder reference. Wrapping it with TransferLocalRef
            /// makes the managed wrapper own that local reference, so the caller must not delete it
            /// separately.
            /// </summary>
            [Register("withAttributes", "(Lorg/json/JSONObject;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithAttributes_Lorg_json_JSONObject_Handler")]
            public virtual unsafe Channels.ChannelBuilder WithAttributes(JSONObject attributes)
            {
                const string __id = "withAttributes.(Lorg/json/JSONObject;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null JSONObject is passed as IntPtr.Zero. Otherwise the wrapper's handle is
                // used, and the KeepAlive below keeps that handle valid until the call returns.
                __args[0] = new global::Java.Interop.JniArgumentValue(attributes == null ? IntPtr.Zero : ((global::Java.Lang.Object)attributes).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                var __ret = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                global::System.GC.KeepAlive(attributes);
                return __ret;
            }

            private static global::System.Delegate GetWithFriendlyName_Ljava_lang_String_Handler()
            {
                if (cb_withFriendlyName_Ljava_lang_String_ == null)
                    cb_withFriendlyName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_WithFriendlyName_Ljava_lang_String_));
                return cb_withFriendlyName_Ljava_lang_String_;
            }

            /// <summary>
            /// Java calls into managed code for withFriendlyName. The Java string is copied into a
            /// managed string before dispatch, so the override never touches the Java reference.
            /// </summary>
            private static IntPtr n_WithFriendlyName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_friendlyName)
            {
                var __this = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string friendlyName = JNIEnv.GetString(native_friendlyName, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithFriendlyName(friendlyName));
                return __ret;
            }

            [Register("withFriendlyName", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithFriendlyName_Ljava_lang_String_Handler")]
            public virtual unsafe Channels.ChannelBuilder WithFriendlyName(string friendlyName)
            {
                const string __id = "withFriendlyName.(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                // NewString creates a local Java string reference that belongs to this method. The
                // finally block deletes it whether the Java call returns or throws.
                IntPtr native_friendlyName = JNIEnv.NewString(friendlyName);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_friendlyName);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    // A return inside try still runs finally, but only after the result has been
                    // wrapped. The deleted string reference is separate from the returned builder
                    // reference, so the result is not affected.
                    return global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_friendlyName);
                }
            }

            private static global::System.Delegate GetWithType_Lcom_twilio_chat_Channel_ChannelType_Handler()
            {
                if (cb_withType_Lcom_twilio_chat_Channel_ChannelType_ == null)
                    cb_withType_Lcom_twilio_chat_Channel_ChannelType_ = JNINativeWrapper.CreateDelegate(new global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_WithType_Lcom_twilio_chat_Channel_ChannelType_));
                return cb_withType_Lcom_twilio_chat_Channel_ChannelType_;
            }

            /// <summary>
            /// Java calls into managed code for withType. The Java enum constant is wrapped as
            /// Channel.ChannelType without taking its reference.
            /// </summary>
            private static IntPtr n_WithType_Lcom_twilio_chat_Channel_ChannelType_(IntPtr jnienv, IntPtr native__this, IntPtr native_type)
            {
                var __this = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var type = global::Java.Lang.Object.GetObject<Channel.ChannelType>(native_type, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithType(type));
                return __ret;
            }

            /// <summary>
            /// The type is passed as a Java enum object, and null is passed as IntPtr.Zero. The
            /// returned builder is wrapped in the same way as in WithAttributes.
            /// </summary>
            [Register("withType", "(Lcom/twilio/chat/Channel$ChannelType;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithType_Lcom_twilio_chat_Channel_ChannelType_Handler")]
            public virtual unsafe Channels.ChannelBuilder WithType(Channel.ChannelType type)
            {
                const string __id = "withType.(Lcom/twilio/chat/Channel$ChannelType;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(type == null ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                var __ret = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                global::System.GC.KeepAlive(type);
                return __ret;
            }

            private static global::System.Delegate GetWithUniqueName_Ljava_lang_String_Handler()
            {
                if (cb_withUniqueName_Ljava_lang_String_ == null)
                    cb_withUniqueName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_WithUniqueName_Ljava_lang_String_));
                return cb_withUniqueName_Ljava_lang_String_;
            }

            /// <summary>
            /// Java calls into managed code for withUniqueName, following the same string-copy
            /// pattern as n_WithFriendlyName.
            /// </summary>
            private static IntPtr n_WithUniqueName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueName)
            {
                var __this = global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string uniqueName = JNIEnv.GetString(native_uniqueName, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithUniqueName(uniqueName));
                return __ret;
            }

            /// <summary>
            /// Follows the same pattern as WithFriendlyName. The local string reference created for
            /// uniqueName is always deleted in finally, even when the Java call fails.
            /// </summary>
            [Register("withUniqueName", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithUniqueName_Ljava_lang_String_Handler")]
            public virtual unsafe Channels.ChannelBuilder WithUniqueName(string uniqueName)
            {
                const string __id = "withUniqueName.(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                IntPtr native_uniqueName = JNIEnv.NewString(uniqueName);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_uniqueName);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<Channels.ChannelBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_uniqueName);
                }
            }
        }
    }
}
