/*
 * Exposes a Java chat channel object to C# by forwarding each property read and method call
 * through JNI to the Java class com/twilio/chat/Channel. Each Java member is looked up by a
 * "name.signature" key in the shared static _members table. Arguments are turned into JNI handles,
 * and any returned handle is wrapped in a managed peer that takes over the local reference.
 * Methods that change or query the channel return void here, so their outcome reaches the caller
 * through the listener passed in. All nine C# events share one listener implementor, registered
 * with AddListener on the first subscription and removed with RemoveListener once it holds no
 * handlers; the nested classes wrap the Java enums the channel uses.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Twilio.Chat {
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to the existing Java class named in the attribute
	/// rather than defining a new Java class for it. Instances are obtained only by wrapping
	/// handles that Java returns.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Channel", DoNotGenerateAcw=true)]
	public sealed class Channel : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Each read fetches the Java static field CREATOR, of JNI type
		/// Landroid/os/Parcelable$Creator;, and wraps it in a new call. TransferLocalRef hands the
		/// local reference to the wrapper, so repeated reads do not pile up references. Android's
		/// Parcelable contract uses this object to rebuild channels written by WriteToParcel.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads and writes the Java instance field nativeHandle directly, with no method call in
		/// between. The ".J" suffix is the JNI type code for a 64-bit Java long, which matches the
		/// C# long. A write stores whatever value is given into the Java object.
		/// </summary>
		[global::Android.Runtime.Register ("nativeHandle")]
		protected long NativeHandle {
			get {
				return _members.InstanceFields.GetInt64Value ("nativeHandle.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("nativeHandle.J", this, value);
			}
		}

		/// <summary>
		/// JNI class reference for com/twilio/chat/Channel, taken from the peer table, so every
		/// Channel instance shares it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's peer table, so inherited members resolve
		/// fields and methods against the Channel Java class and not java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type this wrapper is bound
		/// to; the Java.Lang.Object base consults both for this peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// This is the sole constructor. The runtime calls it with a JNI handle received from Java,
		/// and transfer says whether the wrapper copies, takes over or borrows that reference.
		/// Because it is internal, outside code cannot create channels directly.
		/// </summary>
		internal Channel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Peer table for com/twilio/chat/Channel that the members below use to look up and cache
		/// JNI field and method IDs by their "name.signature" keys. It is separate from the Members
		/// property, which wraps a Com.Twilio.Chat.Members object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel", typeof (Channel));

		/// <summary>
		/// Each read calls Java getAttributes(), so every access crosses JNI and yields a
		/// JSONObject wrapper. A null Java result becomes null, because GetObject maps a zero
		/// handle to null.
		/// </summary>
		public unsafe global::Org.Json.JSONObject Attributes {
			[global::Android.Runtime.RegisterAttribute ("getAttributes", "()Lorg/json/JSONObject;", "GetGetAttributesHandler")]
			get {
				// The JNI key is the method name followed by its signature. Here
				// "()Lorg/json/JSONObject;" means no arguments and a JSONObject return. A mistyped
				// key is only detected at run time, when the method lookup fails.
				const string __id = "getAttributes.()Lorg/json/JSONObject;";
				try {
					// Calls the method on this Java instance with no argument buffer (null) and
					// receives a local reference. The next line hands the duty of releasing that
					// reference to the wrapper through TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads go through the same lookup-and-call path as Attributes, but the result is a Java
		/// String, not an object peer.
		/// </summary>
		public unsafe string CreatedBy {
			[global::Android.Runtime.RegisterAttribute ("getCreatedBy", "()Ljava/lang/String;", "GetGetCreatedByHandler")]
			get {
				const string __id = "getCreatedBy.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// JNIEnv.GetString copies the Java characters into a C# string and, because of
					// TransferLocalRef, deletes the local reference afterwards. A Java null comes
					// back as a C# null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the creation date in the String form Java supplies. DateCreatedAsDate calls a
		/// separate Java method that returns a java.util.Date instead.
		/// </summary>
		public unsafe string DateCreated {
			[global::Android.Runtime.RegisterAttribute ("getDateCreated", "()Ljava/lang/String;", "GetGetDateCreatedHandler")]
			get {
				const string __id = "getDateCreated.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the Java Date peer itself, not a System.DateTime, so converting it is left to
		/// the caller. A null from Java becomes null.
		/// </summary>
		public unsafe global::Java.Util.Date DateCreatedAsDate {
			[global::Android.Runtime.RegisterAttribute ("getDateCreatedAsDate", "()Ljava/util/Date;", "GetGetDateCreatedAsDateHandler")]
			get {
				const string __id = "getDateCreatedAsDate.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// String counterpart of DateUpdatedAsDate, read through its own getDateUpdated call.
		/// </summary>
		public unsafe string DateUpdated {
			[global::Android.Runtime.RegisterAttribute ("getDateUpdated", "()Ljava/lang/String;", "GetGetDateUpdatedHandler")]
			get {
				const string __id = "getDateUpdated.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Separate JNI call from DateUpdated, so the two values are fetched at different moments.
		/// </summary>
		public unsafe global::Java.Util.Date DateUpdatedAsDate {
			[global::Android.Runtime.RegisterAttribute ("getDateUpdatedAsDate", "()Ljava/util/Date;", "GetGetDateUpdatedAsDateHandler")]
			get {
				const string __id = "getDateUpdatedAsDate.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only here. A new name is sent with SetFriendlyName, whose result arrives through
		/// its listener and not through this property.
		/// </summary>
		public unsafe string FriendlyName {
			[global::Android.Runtime.RegisterAttribute ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler")]
			get {
				const string __id = "getFriendlyName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java may return null here, and it then arrives as null, so check it before use.
		/// </summary>
		public unsafe global::Java.Util.Date LastMessageDate {
			[global::Android.Runtime.RegisterAttribute ("getLastMessageDate", "()Ljava/util/Date;", "GetGetLastMessageDateHandler")]
			get {
				const string __id = "getLastMessageDate.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns a boxed java.lang.Long, not a C# long. Java can therefore return null, which
		/// arrives here as null instead of zero; check for null before calling LongValue().
		/// </summary>
		public unsafe global::Java.Lang.Long LastMessageIndex {
			[global::Android.Runtime.RegisterAttribute ("getLastMessageIndex", "()Ljava/lang/Long;", "GetGetLastMessageIndexHandler")]
			get {
				const string __id = "getLastMessageIndex.()Ljava/lang/Long;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the Com.Twilio.Chat.Members wrapper, not the _members peer table. Each read
		/// calls getMembers again, so the managed wrapper is not cached in this class.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Members Members {
			[global::Android.Runtime.RegisterAttribute ("getMembers", "()Lcom/twilio/chat/Members;", "GetGetMembersHandler")]
			get {
				const string __id = "getMembers.()Lcom/twilio/chat/Members;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Members> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Like Members: each read calls getMessages and wraps whatever handle Java returns.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Messages Messages {
			[global::Android.Runtime.RegisterAttribute ("getMessages", "()Lcom/twilio/chat/Messages;", "GetGetMessagesHandler")]
			get {
				const string __id = "getMessages.()Lcom/twilio/chat/Messages;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Messages> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The return type is the nested ChannelNotificationLevel, which wraps the Java enum
		/// Channel$NotificationLevel. Compare it with the static constants on that class, or with
		/// its Value.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel NotificationLevel {
			[global::Android.Runtime.RegisterAttribute ("getNotificationLevel", "()Lcom/twilio/chat/Channel$NotificationLevel;", "GetGetNotificationLevelHandler")]
			get {
				const string __id = "getNotificationLevel.()Lcom/twilio/chat/Channel$NotificationLevel;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each read copies the Java getSid() string into a new managed string. Keep it in a local
		/// variable when it is used many times, to avoid repeated JNI calls.
		/// </summary>
		public unsafe string Sid {
			[global::Android.Runtime.RegisterAttribute ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Maps the Java Channel$ChannelStatus result to the nested ChannelStatus wrapper. The
		/// possible constants are the static properties declared on that class.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Channel.ChannelStatus Status {
			[global::Android.Runtime.RegisterAttribute ("getStatus", "()Lcom/twilio/chat/Channel$ChannelStatus;", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()Lcom/twilio/chat/Channel$ChannelStatus;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the nested ChannelSynchronizationStatus wrapper. Levels are compared with its
		/// IsAtLeast method, whose ordering is decided in Java, not in this class.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus SynchronizationStatus {
			[global::Android.Runtime.RegisterAttribute ("getSynchronizationStatus", "()Lcom/twilio/chat/Channel$SynchronizationStatus;", "GetGetSynchronizationStatusHandler")]
			get {
				const string __id = "getSynchronizationStatus.()Lcom/twilio/chat/Channel$SynchronizationStatus;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the Java channel type wrapper, not System.Type; GetType() still gives the
		/// managed runtime type.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Channel.ChannelType Type {
			[global::Android.Runtime.RegisterAttribute ("getType", "()Lcom/twilio/chat/Channel$ChannelType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/twilio/chat/Channel$ChannelType;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only here; SetUniqueName sends a new value, and its listener carries the result.
		/// </summary>
		public unsafe string UniqueName {
			[global::Android.Runtime.RegisterAttribute ("getUniqueName", "()Ljava/lang/String;", "GetGetUniqueNameHandler")]
			get {
				const string __id = "getUniqueName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Registers a Java-side listener on the channel. The cast below requires every
		/// IChannelListener passed in to be a Java.Lang.Object subclass; any other implementation
		/// throws InvalidCastException before the JNI call is made.
		/// </summary>
		[global::Android.Runtime.Register ("addListener", "(Lcom/twilio/chat/ChannelListener;)V", "")]
		public unsafe void AddListener (global::Com.Twilio.Chat.IChannelListener listener)
		{
			const string __id = "addListener.(Lcom/twilio/chat/ChannelListener;)V";
			try {
				// One-slot argument buffer on the stack, matching the single parameter in the JNI
				// signature. It only needs to live for this call because JNI reads it during the
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes IntPtr.Zero, which Java receives as null. The handle is
				// borrowed, not copied, so the wrapper must stay alive until the call returns.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener reachable until after the JNI call. Without it, the
				// GC could finalize the wrapper and release its handle while Java is still using
				// the raw pointer taken above.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// The wrapper returns void, so the listener is the only way this method hands a result
		/// back. The argument and KeepAlive handling is the same as in AddListener.
		/// </summary>
		[global::Android.Runtime.Register ("declineInvitation", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void DeclineInvitation (global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "declineInvitation.(Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Part of the Parcelable contract and answered by the Java object.
		/// InvokeAbstractInt32Method returns the int directly, so there is no reference to release.
		/// </summary>
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Forwards to Java destroy() with the listener, using the same one-slot buffer and
		/// KeepAlive as the other listener methods.
		/// </summary>
		[global::Android.Runtime.Register ("destroy", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void Destroy (global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "destroy.(Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Declared with new, so it hides the inherited Java.Lang.Object.Dispose instead of
		/// overriding it. A call made through a Java.Lang.Object-typed reference runs the base
		/// method, not this one. This version only invokes Java dispose() and does not itself
		/// release the wrapper's JNI reference.
		/// </summary>
		[global::Android.Runtime.Register ("dispose", "()V", "")]
		public unsafe new void Dispose ()
		{
			const string __id = "dispose.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The generic argument long exists only in C#; the JNI signature names the raw
		/// CallbackListener type. Any count is delivered to the listener, because the method
		/// returns void.
		/// </summary>
		[global::Android.Runtime.Register ("getMembersCount", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMembersCount (global::Com.Twilio.Chat.CallbackListener<long> listener)
		{
			const string __id = "getMembersCount.(Lcom/twilio/chat/CallbackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Same shape as GetMembersCount: one listener slot, no return value and the listener kept
		/// alive in finally.
		/// </summary>
		[global::Android.Runtime.Register ("getMessagesCount", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMessagesCount (global::Com.Twilio.Chat.CallbackListener<long> listener)
		{
			const string __id = "getMessagesCount.(Lcom/twilio/chat/CallbackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Same shape as GetMembersCount, calling getUnconsumedMessagesCount on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("getUnconsumedMessagesCount", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetUnconsumedMessagesCount (global::Com.Twilio.Chat.CallbackListener<long> listener)
		{
			const string __id = "getUnconsumedMessagesCount.(Lcom/twilio/chat/CallbackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Forwards to Java join(). Success or failure can only reach the caller through listener,
		/// since nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("join", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void Join (global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "join.(Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Forwards to Java leave() with the same listener handling as Join.
		/// </summary>
		[global::Android.Runtime.Register ("leave", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void Leave (global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "leave.(Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Forwards to Java removeAllListeners(). Nothing in this wrapper resets
		/// weak_implementor_AddListener or the handlers on it, so the C# events still keep their
		/// subscriptions in managed state afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllListeners", "()V", "")]
		public unsafe void RemoveAllListeners ()
		{
			const string __id = "removeAllListeners.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Mirror of AddListener with the same cast requirement. The event remove accessors below
		/// call it once the shared implementor has no handlers left.
		/// </summary>
		[global::Android.Runtime.Register ("removeListener", "(Lcom/twilio/chat/ChannelListener;)V", "")]
		public unsafe void RemoveListener (global::Com.Twilio.Chat.IChannelListener listener)
		{
			const string __id = "removeListener.(Lcom/twilio/chat/ChannelListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Two-slot buffer in JNI parameter order: the JSONObject first, then the listener. Both
		/// wrappers are kept alive in finally for the same reason as in AddListener.
		/// </summary>
		[global::Android.Runtime.Register ("setAttributes", "(Lorg/json/JSONObject;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetAttributes (global::Org.Json.JSONObject updatedAttributes, global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "setAttributes.(Lorg/json/JSONObject;Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((updatedAttributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) updatedAttributes).Handle);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (updatedAttributes);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// The string argument has to be turned into a Java string first, unlike the object
		/// arguments elsewhere, which already have handles.
		/// </summary>
		[global::Android.Runtime.Register ("setFriendlyName", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetFriendlyName (string friendlyName, global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "setFriendlyName.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			// NewString creates the Java string as a new local reference before the try block. The
			// finally block deletes it even if the call throws, so repeated calls do not fill the
			// JNI local reference table.
			IntPtr native_friendlyName = JNIEnv.NewString (friendlyName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_friendlyName);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The C# string needs no KeepAlive, because its characters were already copied
				// into the Java string deleted here.
				JNIEnv.DeleteLocalRef (native_friendlyName);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// The level is passed by its Java enum handle. Obtain it from
		/// ChannelNotificationLevel.Default, Muted, FromInt or ValueOf.
		/// </summary>
		[global::Android.Runtime.Register ("setNotificationLevel", "(Lcom/twilio/chat/Channel$NotificationLevel;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetNotificationLevel (global::Com.Twilio.Chat.Channel.ChannelNotificationLevel notificationLevel, global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "setNotificationLevel.(Lcom/twilio/chat/Channel$NotificationLevel;Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((notificationLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationLevel).Handle);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (notificationLevel);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Same string handling as SetFriendlyName: NewString before the try block and
		/// DeleteLocalRef in finally.
		/// </summary>
		[global::Android.Runtime.Register ("setUniqueName", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetUniqueName (string uniqueName, global::Com.Twilio.Chat.StatusListener listener)
		{
			const string __id = "setUniqueName.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_uniqueName = JNIEnv.NewString (uniqueName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uniqueName);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uniqueName);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Takes no arguments and no listener, so nothing comes back from this call.
		/// </summary>
		[global::Android.Runtime.Register ("typing", "()V", "")]
		public unsafe void Typing ()
		{
			const string __id = "typing.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// flags is cast to int because the JNI signature (Landroid/os/Parcel;I)V takes a Java int.
		/// The GeneratedEnum attribute marks the parameter as an int-backed Android enum.
		/// </summary>
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// One implementor is shared by all nine events below. Only a weak reference is kept here;
		/// if the implementor has been collected, the next subscription creates and registers a new
		/// one.
		/// </summary>
		WeakReference weak_implementor_AddListener;
		public event EventHandler<global::Com.Twilio.Chat.MemberAddedEventArgs> MemberAdded {
			// AddEventHandler reuses the live implementor or, if there is none, creates one with
			// __CreateIChannelListenerImplementor and passes it to AddListener. It then attaches
			// the handler to OnMemberAddedHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnMemberAddedHandler += value
					);
			}
			// RemoveEventHandler detaches the handler. If IChannelListenerImplementor.__IsEmpty
			// then reports that no handlers of any kind remain, it calls RemoveListener and clears
			// the weak reference.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnMemberAddedHandler -= value
					);
			}
		}

		/// <summary>
		/// Uses the same implementor as MemberAdded. Subscribing to this event alone is enough to
		/// register that implementor with Java.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.MemberDeletedEventArgs> MemberDeleted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnMemberDeletedHandler += value
					);
			}
			// Unregisters from Java only when this was the last handler on the shared implementor,
			// across all nine events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnMemberDeletedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnMemberUpdatedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.MemberUpdatedEventArgs> MemberUpdated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnMemberUpdatedHandler += value
					);
			}
			// Removal leaves the other events working, because the Java listener stays registered
			// while any handler remains.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnMemberUpdatedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnMessageAddedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.MessageAddedEventArgs> MessageAdded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnMessageAddedHandler += value
					);
			}
			// Same removal rule: RemoveListener runs only once the implementor is empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnMessageAddedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnMessageDeletedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.MessageDeletedEventArgs> MessageDeleted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnMessageDeletedHandler += value
					);
			}
			// Same removal rule as the other events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnMessageDeletedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnMessageUpdatedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.MessageUpdatedEventArgs> MessageUpdated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnMessageUpdatedHandler += value
					);
			}
			// Same removal rule as the other events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnMessageUpdatedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnSynchronizationChangedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.SynchronizationChangedEventArgs> SynchronizationChanged {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnSynchronizationChangedHandler += value
					);
			}
			// Same removal rule as the other events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnSynchronizationChangedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnTypingEndedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.TypingEndedEventArgs> TypingEnded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnTypingEndedHandler += value
					);
			}
			// Same removal rule as the other events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnTypingEndedHandler -= value
					);
			}
		}

		/// <summary>
		/// Shares the implementor; the handler is attached to OnTypingStartedHandler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.TypingStartedEventArgs> TypingStarted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						AddListener,
						__h => __h.OnTypingStartedHandler += value
					);
			}
			// Same removal rule. After the last handler of any event is removed, the next
			// subscription registers a new implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						RemoveListener,
						__h => __h.OnTypingStartedHandler -= value
					);
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler, called only when no live implementor exists. The new
		/// implementor receives this channel as its constructor argument.
		/// </summary>
		global::Com.Twilio.Chat.IChannelListenerImplementor __CreateIChannelListenerImplementor ()
		{
			return new global::Com.Twilio.Chat.IChannelListenerImplementor (this);
		}

		/// <summary>
		/// Wraps the Java enum Channel$NotificationLevel under the managed name
		/// ChannelNotificationLevel. C# does not allow a nested type named NotificationLevel next
		/// to the NotificationLevel property.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$NotificationLevel", DoNotGenerateAcw=true)]
		public sealed class ChannelNotificationLevel : global::Java.Lang.Enum {
			/// <summary>
			/// Each read fetches the Java static field DEFAULT and wraps it. Java enum constants
			/// are single objects, so Equals or Value give a reliable comparison.
			/// </summary>
			[global::Android.Runtime.Register ("DEFAULT")]
			public static global::Com.Twilio.Chat.Channel.ChannelNotificationLevel Default {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/twilio/chat/Channel$NotificationLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Internal, as in Channel: enum constants enter C# only by wrapping handles returned
			/// from the static fields and methods of this class.
			/// </summary>
			internal ChannelNotificationLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Peer table for the nested Java class Channel$NotificationLevel. It is separate from
			/// Channel._members, so lookups here resolve against the enum class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$NotificationLevel", typeof (ChannelNotificationLevel));

			/// <summary>
			/// Read from the Java static field MUTED on each access.
			/// </summary>
			[global::Android.Runtime.Register ("MUTED")]
			public static global::Com.Twilio.Chat.Channel.ChannelNotificationLevel Muted {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (_members.StaticFields.GetObjectValue ("MUTED.Lcom/twilio/chat/Channel$NotificationLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the int that Java getValue() reports for this constant. FromInt takes an int
			/// and returns a constant, and the mapping is defined entirely in Java.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// A static call with one int slot, so there is no instance handle and nothing to keep
			/// alive. A null result from Java becomes null here.
			/// </summary>
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$NotificationLevel;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Standard Java enum valueOf. The name must match the Java constant exactly, for
			/// example "MUTED" and not the C# property name "Muted". Java throws
			/// IllegalArgumentException for any other name, and that surfaces here as a managed
			/// exception.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$NotificationLevel;";
				// The local Java string is created before the try block and deleted in finally,
				// whether or not valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// JNIEnv.GetArray copies the Java array into a new managed array of the given element
			/// type and releases the local reference. Java's values() lists constants in
			/// declaration order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$NotificationLevel;";
				try {
					return (global::Com.Twilio.Chat.Channel.ChannelNotificationLevel[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelNotificationLevel));
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps Channel$ChannelStatus with the same layout as ChannelNotificationLevel: static
		/// constants read from Java fields, plus Value, FromInt, ValueOf and Values.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$ChannelStatus", DoNotGenerateAcw=true)]
		public sealed class ChannelStatus : global::Java.Lang.Enum {
			/// <summary>
			/// Read from the Java static field INVITED on each access.
			/// </summary>
			[global::Android.Runtime.Register ("INVITED")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus Invited {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("INVITED.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			internal ChannelStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Peer table for Channel$ChannelStatus, used by every member of this nested class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$ChannelStatus", typeof (ChannelStatus));

			/// <summary>
			/// Read from the Java static field JOINED on each access.
			/// </summary>
			[global::Android.Runtime.Register ("JOINED")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus Joined {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("JOINED.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java name is NOT_PARTICIPATING, so ValueOf needs that underscore form and not
			/// "NotParticipating".
			/// </summary>
			[global::Android.Runtime.Register ("NOT_PARTICIPATING")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus NotParticipating {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("NOT_PARTICIPATING.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field UNKNOWN on each access.
			/// </summary>
			[global::Android.Runtime.Register ("UNKNOWN")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus Unknown {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The int comes from Java getValue(); this wrapper stores no numbers of its own.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Same static int lookup as ChannelNotificationLevel.FromInt, but against
			/// Channel$ChannelStatus.
			/// </summary>
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelStatus FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$ChannelStatus;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// For example, ValueOf("NOT_PARTICIPATING") returns the NotParticipating constant,
			/// while ValueOf("NotParticipating") makes Java throw.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelStatus ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelStatus;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Returns a fresh managed array on each call, so changing it does not affect later
			/// calls.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$ChannelStatus;";
				try {
					return (global::Com.Twilio.Chat.Channel.ChannelStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelStatus));
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps the Java enum Channel$SynchronizationStatus as ChannelSynchronizationStatus, since
		/// Channel already has a SynchronizationStatus property.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$SynchronizationStatus", DoNotGenerateAcw=true)]
		public sealed class ChannelSynchronizationStatus : global::Java.Lang.Enum {
			/// <summary>
			/// Read from the Java static field ALL on each access.
			/// </summary>
			[global::Android.Runtime.Register ("ALL")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus All {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("ALL.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			internal ChannelSynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Peer table for Channel$SynchronizationStatus, used by every member of this nested
			/// class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$SynchronizationStatus", typeof (ChannelSynchronizationStatus));

			/// <summary>
			/// Read from the Java static field FAILED on each access.
			/// </summary>
			[global::Android.Runtime.Register ("FAILED")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus Failed {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("FAILED.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field IDENTIFIER on each access.
			/// </summary>
			[global::Android.Runtime.Register ("IDENTIFIER")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus Identifier {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("IDENTIFIER.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field METADATA on each access.
			/// </summary>
			[global::Android.Runtime.Register ("METADATA")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus Metadata {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("METADATA.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field NONE on each access.
			/// </summary>
			[global::Android.Runtime.Register ("NONE")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus None {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("NONE.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The int is supplied by Java getValue() for this constant.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Static lookup from an int; the result, including null, comes straight from Java.
			/// </summary>
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$SynchronizationStatus;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Instance call that compares this level with s. The ordering is decided by the Java
			/// method and not by Value here. A null s is passed to Java as null, and s is kept
			/// alive across the call as in AddListener.
			/// </summary>
			[global::Android.Runtime.Register ("isAtLeast", "(Lcom/twilio/chat/Channel$SynchronizationStatus;)Z", "")]
			public unsafe bool IsAtLeast (global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus s)
			{
				const string __id = "isAtLeast.(Lcom/twilio/chat/Channel$SynchronizationStatus;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((s == null) ? IntPtr.Zero : ((global::Java.Lang.Object) s).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (s);
				}
			}

			/// <summary>
			/// The name must be the Java constant name, such as "METADATA"; the local Java string
			/// is deleted in finally.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$SynchronizationStatus;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Copies the Java values() array into a new managed array, in Java declaration order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$SynchronizationStatus;";
				try {
					return (global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus));
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps Channel$ChannelType. The Java name already differs from the Type property, so the
		/// managed name is unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$ChannelType", DoNotGenerateAcw=true)]
		public sealed class ChannelType : global::Java.Lang.Enum {
			/// <summary>
			/// Read from the Java static field PRIVATE on each access.
			/// </summary>
			[global::Android.Runtime.Register ("PRIVATE")]
			public static global::Com.Twilio.Chat.Channel.ChannelType Private {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (_members.StaticFields.GetObjectValue ("PRIVATE.Lcom/twilio/chat/Channel$ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			internal ChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Peer table for Channel$ChannelType, used by every member of this nested class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$ChannelType", typeof (ChannelType));

			/// <summary>
			/// Read from the Java static field PUBLIC on each access.
			/// </summary>
			[global::Android.Runtime.Register ("PUBLIC")]
			public static global::Com.Twilio.Chat.Channel.ChannelType Public {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (_members.StaticFields.GetObjectValue ("PUBLIC.Lcom/twilio/chat/Channel$ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The int is supplied by Java getValue() for this constant.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Static lookup from an int, with the mapping defined in Java.
			/// </summary>
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/Channel$ChannelType;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelType FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$ChannelType;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// The name must match a Java constant, "PRIVATE" or "PUBLIC", exactly.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelType;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelType ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelType;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Copies the Java values() array into a new managed array, in Java declaration order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/Channel$ChannelType;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelType[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$ChannelType;";
				try {
					return (global::Com.Twilio.Chat.Channel.ChannelType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelType));
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps Channel$UpdateReason. Its constants share names with Channel properties such as
		/// Status and FriendlyName, but they are static enum constants. Inside Channel, a bare
		/// Status means the property, so qualify these as UpdateReason.Status.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {
			/// <summary>
			/// Read from the Java static field ATTRIBUTES on each access.
			/// </summary>
			[global::Android.Runtime.Register ("ATTRIBUTES")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason Attributes {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("ATTRIBUTES.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Peer table for Channel$UpdateReason, used by every member of this nested class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$UpdateReason", typeof (UpdateReason));

			/// <summary>
			/// Read from the Java static field FRIENDLY_NAME; ValueOf needs that underscore form.
			/// </summary>
			[global::Android.Runtime.Register ("FRIENDLY_NAME")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason FriendlyName {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("FRIENDLY_NAME.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java name is LAST_CONSUMED_MESSAGE_INDEX; this is the constant ValueOf returns
			/// for that exact string.
			/// </summary>
			[global::Android.Runtime.Register ("LAST_CONSUMED_MESSAGE_INDEX")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason LastConsumedMessageIndex {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("LAST_CONSUMED_MESSAGE_INDEX.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field LAST_MESSAGE on each access.
			/// </summary>
			[global::Android.Runtime.Register ("LAST_MESSAGE")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason LastMessage {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("LAST_MESSAGE.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field NOTIFICATION_LEVEL on each access.
			/// </summary>
			[global::Android.Runtime.Register ("NOTIFICATION_LEVEL")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason NotificationLevel {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("NOTIFICATION_LEVEL.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field STATUS on each access.
			/// </summary>
			[global::Android.Runtime.Register ("STATUS")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason Status {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("STATUS.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read from the Java static field UNIQUE_NAME on each access.
			/// </summary>
			[global::Android.Runtime.Register ("UNIQUE_NAME")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason UniqueName {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("UNIQUE_NAME.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The int is supplied by Java getValue() for this constant.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Static lookup from an int against Channel$UpdateReason, returning whatever constant
			/// or null Java gives.
			/// </summary>
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/Channel$UpdateReason;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.UpdateReason FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$UpdateReason;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// For example, ValueOf("LAST_MESSAGE") returns LastMessage, while "LastMessage" makes
			/// Java throw.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$UpdateReason;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.UpdateReason ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$UpdateReason;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Copies the Java values() array into a new managed array, in Java declaration order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/Channel$UpdateReason;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.UpdateReason[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$UpdateReason;";
				try {
					return (global::Com.Twilio.Chat.Channel.UpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.UpdateReason));
				} finally {
				}
			}

		}

	}
}
