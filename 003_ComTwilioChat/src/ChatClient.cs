/*
 * Lets managed code drive a Java chat client and its nested types through JNI. Each call builds a
 * method id of the form name.signature, packs arguments into a stack-allocated JniArgumentValue
 * array, and turns strings into Java local references that are deleted afterwards. Returned Java
 * references are wrapped with GetObject or GetString, which take ownership of them. The properties
 * builder and properties types also keep delegate caches and static entry points, so Java can call
 * their overridable members back in managed code. Every client event shares one listener
 * implementor, which is passed to SetListener when the first handler attaches and cleared when the
 * last one detaches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// <para>The programmable chat client</para>
	/// <para>The chat client manages Channels and Users in addition to registration for<br></br>
	///  push notifications.<br></br>
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/twilio/chat/ChatClient
	/// </java-name>
	[global::Android.Runtime.Register ("com/twilio/chat/ChatClient", DoNotGenerateAcw=true)]
	public sealed class ChatClient : global::Java.Lang.Object, global::System.IDisposable {

		/// <summary>
		/// <para>This enum is used to specify the level of logging which the Programmable Client should apply to the application</para>
		/// </summary>
		public enum LogLevel
		{
			/// <summary>
			/// The members' own numeric values (0 for Silent up to 6 for Verbose) never reach Java.
			/// SetLogLevel maps each name to a separate integer.
			/// </summary>
			Silent,
			Fatal,
			Critical,
			Warning,
			Info,
			Debug,
			Verbose,
		}

		/// <java-name>
		/// setLogLevel
		/// </java-name>
		public static void SetLogLevel (global::Com.Twilio.Chat.ChatClient.LogLevel logLevel)
		{
			// The integers sent run opposite to the declared order. For example, Verbose (ordinal
			// 6) sends 2 and Silent (ordinal 0) sends 8. A value cast from an int outside the enum
			// matches no case, so no call is made at all.
			switch (logLevel) {
			case LogLevel.Verbose:
				// Verbose sends the smallest integer, 2. Each step toward Silent adds one: Debug
				// 3, Info 4, Warning 5, Critical 6, Fatal 7, Silent 8.
				SetLogLevel (2);
				break;
			case LogLevel.Critical:
				SetLogLevel (6);
				break;
			case LogLevel.Debug:
				SetLogLevel (3);
				break;
			case LogLevel.Fatal:
				SetLogLevel (7);
				break;
			case LogLevel.Info:
				SetLogLevel (4);
				break;
			case LogLevel.Silent:
				SetLogLevel (8);
				break;

			// Warning sends 5, which sits between Info (4) and Critical (6). The sent integers
			// stay ordered even though the cases are not listed in that order.
			case LogLevel.Warning:
				SetLogLevel (5);
				break;
			}
		}
		/// <java-name>
		/// com/twilio/chat/ChatClient$Properties
		/// </java-name>
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$Properties", DoNotGenerateAcw=true)]
		public class ClientProperties : global::Java.Lang.Object {


			/// <java-name>
			/// com/twilio/chat/ChatClient$Properties$Builder
			/// </java-name>
			[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$Properties$Builder", DoNotGenerateAcw=true)]
			public class Builder : global::Java.Lang.Object {

				/// <summary>
				/// Caches the delegate Java uses to reach _sysPropSet. It stays null until the
				/// handler getter is first asked for it, and then the same delegate is reused.
				/// </summary>
				static Delegate cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// The Register attribute on _sysPropSet names this method. It builds the delegate
				/// once with JNINativeWrapper.CreateDelegate, so the static n__sysPropSet method
				/// can be called from Java.
				/// </summary>
				static Delegate Get_sysPropSet_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_ == null)
						cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n__sysPropSet_Ljava_lang_String_Ljava_lang_String_);
					return cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Entry point for calls coming from Java. It resolves the managed Builder and both
				/// strings with DoNotTransfer, because those references still belong to the Java
				/// caller. It then calls the virtual _sysPropSet, so a managed override receives
				/// the call.
				/// </summary>
				static void n__sysPropSet_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_k, IntPtr native_v)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string k = JNIEnv.GetString (native_k, JniHandleOwnership.DoNotTransfer);
					string v = JNIEnv.GetString (native_v, JniHandleOwnership.DoNotTransfer);
					__this._sysPropSet (k, v);
				}
#pragma warning restore 0169
				[global::Android.Runtime.Register ("_sysPropSet", "(Ljava/lang/String;Ljava/lang/String;)V", "Get_sysPropSet_Ljava_lang_String_Ljava_lang_String_Handler")]
				public virtual unsafe void _sysPropSet (string k, string v)
				{
					// Both strings become Java local references before the call. They are deleted
					// in the finally block, so neither leaks if the Java method throws.
					IntPtr native_k = JNIEnv.NewString (k);
					IntPtr native_v = JNIEnv.NewString (v);
					try {
						// Has one slot per parameter in declaration order, k then v, to match the
						// (String, String) signature.
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						__args [0] = new JniArgumentValue (native_k);
						__args [1] = new JniArgumentValue (native_v);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("_sysPropSet.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_k);
						JNIEnv.DeleteLocalRef (native_v);
					}
				}

				/// <summary>
				/// Delegate cache for createProperties. GetCreatePropertiesHandler fills it on
				/// first request, using the same lazy pattern as the other handlers.
				/// </summary>
				static Delegate cb_createProperties;
#pragma warning disable 0169
				static Delegate GetCreatePropertiesHandler ()
				{
					if (cb_createProperties == null)
						cb_createProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateProperties);
					return cb_createProperties;
				}

				/// <summary>
				/// Called from Java. It runs the managed CreateProperties, which may be overridden,
				/// and returns the result as a new local JNI handle for the Java caller.
				/// </summary>
				static IntPtr n_CreateProperties (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.CreateProperties ());
				}
#pragma warning restore 0169

				/// <java-name>
				/// createProperties
				/// </java-name>
				[global::Android.Runtime.Register ("createProperties", "()Lcom/twilio/chat/ChatClient$Properties;", "GetCreatePropertiesHandler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties CreateProperties ()
				{
					// The Java call returns a local reference. TransferLocalRef passes it to the
					// wrapper GetObject returns, so this method deletes nothing itself.
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (_members.InstanceMethods.InvokeVirtualObjectMethod ("createProperties.()Lcom/twilio/chat/ChatClient$Properties;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				/// <summary>
				/// Delegate cache for the boolean setter. It is filled on first request and reused
				/// after that.
				/// </summary>
				static Delegate cb_setDeferCertificateTrustToPlatform_Z;
#pragma warning disable 0169
				static Delegate GetSetDeferCertificateTrustToPlatform_ZHandler ()
				{
					if (cb_setDeferCertificateTrustToPlatform_Z == null)
						cb_setDeferCertificateTrustToPlatform_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDeferCertificateTrustToPlatform_Z);
					return cb_setDeferCertificateTrustToPlatform_Z;
				}

				/// <summary>
				/// Java-to-managed path for setDeferCertificateTrustToPlatform. The bool arrives as
				/// is, and the Builder the managed setter returns goes back to Java as a fresh
				/// local handle.
				/// </summary>
				static IntPtr n_SetDeferCertificateTrustToPlatform_Z (IntPtr jnienv, IntPtr native__this, bool defer)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetDeferCertificateTrustToPlatform (defer));
				}
#pragma warning restore 0169
				/// <java-name>
				/// setDeferCertificateTrustToPlatform
				/// </java-name>
				[global::Android.Runtime.Register ("setDeferCertificateTrustToPlatform", "(Z)Lcom/twilio/chat/ChatClient$Properties$Builder;", "GetSetDeferCertificateTrustToPlatform_ZHandler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder SetDeferCertificateTrustToPlatform (bool defer)
				{
					// The Java setter returns a Builder, so calls can chain. For example, new
					// Builder().SetRegion(r).SetDeferCertificateTrustToPlatform(true).CreateProperties()
					// passes each returned wrapper to the next call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (defer);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setDeferCertificateTrustToPlatform.(Z)Lcom/twilio/chat/ChatClient$Properties$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				}

				/// <summary>
				/// Delegate cache for setRegion. It is filled lazily by
				/// GetSetRegion_Ljava_lang_String_Handler.
				/// </summary>
				static Delegate cb_setRegion_Ljava_lang_String_;
#pragma warning disable 0169
				static Delegate GetSetRegion_Ljava_lang_String_Handler ()
				{
					if (cb_setRegion_Ljava_lang_String_ == null)
						cb_setRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRegion_Ljava_lang_String_);
					return cb_setRegion_Ljava_lang_String_;
				}

				/// <summary>
				/// Reads the region without taking over the caller's string reference. It then
				/// returns the Builder from the managed SetRegion as a new local handle.
				/// </summary>
				static IntPtr n_SetRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string region = JNIEnv.GetString (native_region, JniHandleOwnership.DoNotTransfer);
					IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetRegion (region));
					return __ret;
				}
#pragma warning restore 0169
				/// <java-name>
				/// setRegion
				/// </java-name>
				[global::Android.Runtime.Register ("setRegion", "(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$Properties$Builder;", "GetSetRegion_Ljava_lang_String_Handler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder SetRegion (string region)
				{
					// The region reference must live until the Java call has returned and its
					// result has been wrapped. That is why it is released only in finally.
					IntPtr native_region = JNIEnv.NewString (region);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_region);
						// The result is stored before returning so the finally block runs after
						// wrapping, not before.
						global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __result = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setRegion.(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$Properties$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
						return __result;
					} finally {
						JNIEnv.DeleteLocalRef (native_region);
					}
				}

				/// <summary>
				/// Binds this wrapper to the Java nested class name, and every method id above is
				/// resolved through it. The new modifier hides the base class member of the same
				/// name.
				/// </summary>
				internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$Properties$Builder", typeof (Builder));
				/// <summary>
				/// Reads the Java class handle from _members on each access rather than storing it.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Together with ThresholdType, tells the Java.Lang.Object base which Java class
				/// and managed type this wrapper stands for.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java Builder. The transfer argument says whether this wrapper
				/// takes over the given reference.
				/// </summary>
				protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A nonzero handle means a Java object already backs this instance, so
					// creating a second Java Builder is skipped.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// The three steps must run in this order. First the Java object is
						// allocated for the runtime type, then SetHandle binds its local reference
						// to this wrapper, then the no-argument Java constructor runs.
						// FinishCreateInstance needs the handle that the step before it set.
						JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
						SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cache for getDeferCA. It is filled on first request by
			/// GetGetDeferCAHandler.
			/// </summary>
			static Delegate cb_getDeferCA;
#pragma warning disable 0169
			static Delegate GetGetDeferCAHandler ()
			{
				if (cb_getDeferCA == null)
					cb_getDeferCA = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDeferCA);
				return cb_getDeferCA;
			}

			/// <summary>
			/// Java-facing getter. It returns the managed DeferCA value, so a managed override of
			/// that property is what Java reads.
			/// </summary>
			static bool n_GetDeferCA (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.DeferCA;
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for getRegion, using the same lazy pattern as the other handler
			/// caches.
			/// </summary>
			static Delegate cb_getRegion;
#pragma warning disable 0169
			static Delegate GetGetRegionHandler ()
			{
				if (cb_getRegion == null)
					cb_getRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRegion);
				return cb_getRegion;
			}

			/// <summary>
			/// Returns Region as a new Java string. A managed subclass that overrides Region
			/// decides what Java receives.
			/// </summary>
			static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Region);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for _sysPropGet, filled the first time its handler getter runs.
			/// </summary>
			static Delegate cb__sysPropGet_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate Get_sysPropGet_Ljava_lang_String_Handler ()
			{
				if (cb__sysPropGet_Ljava_lang_String_ == null)
					cb__sysPropGet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n__sysPropGet_Ljava_lang_String_);
				return cb__sysPropGet_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the key without owning it, asks the virtual _sysPropGet, and returns the
			/// answer as a new Java string owned by the caller.
			/// </summary>
			static IntPtr n__sysPropGet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_k)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string k = JNIEnv.GetString (native_k, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this._sysPropGet (k));
				return __ret;
			}
#pragma warning restore 0169

			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$Properties", typeof (ClientProperties));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Properties object instead of creating one.
			/// </summary>
			protected ClientProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;ZLjava/util/Map;)V", "")]
			protected unsafe ClientProperties (string region, bool defer, global::System.Collections.Generic.IDictionary<string, string> props) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips construction when a Java object already backs this instance, as in the
				// Builder constructor.
				if (Handle != IntPtr.Zero)
					return;

				IntPtr native_region = JNIEnv.NewString (region);
				// The dictionary is passed to Java as a map local reference. Both it and the
				// region reference are deleted in finally, whether construction succeeds or
				// throws.
				IntPtr native_props = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (props);
				try {
					// Argument order follows the (String, boolean, Map) signature: region, then
					// defer, then props.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_region);
					__args [1] = new JniArgumentValue (defer);
					__args [2] = new JniArgumentValue (native_props);
					// Uses the same allocate, bind, construct sequence as the Builder constructor,
					// this time with the three arguments passed to both create calls.
					JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZLjava/util/Map;)V", ((object) this).GetType (), __args);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZLjava/util/Map;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_region);
					JNIEnv.DeleteLocalRef (native_props);
					// Keeps the managed dictionary reachable until the Java constructor has
					// returned.
					global::System.GC.KeepAlive (props);
				}
			}

			/// <summary>
			/// Each read calls getDeferCA on the Java object. Nothing is cached on the managed
			/// side.
			/// </summary>
			public virtual unsafe bool DeferCA {
				[global::Android.Runtime.Register ("getDeferCA", "()Z", "GetGetDeferCAHandler")]
				get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getDeferCA.()Z", this, null); }
			}

			public virtual unsafe string Region {
				[global::Android.Runtime.Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler")]
				get {
					// GetString takes over the returned Java string reference, converts it to a
					// managed string and frees it.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRegion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("_sysPropGet", "(Ljava/lang/String;)Ljava/lang/String;", "Get_sysPropGet_Ljava_lang_String_Handler")]
			public virtual unsafe string _sysPropGet (string k)
			{
				// The key's local reference is deleted in finally. The returned string reference
				// is consumed by GetString.
				IntPtr native_k = JNIEnv.NewString (k);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_k);
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("_sysPropGet.(Ljava/lang/String;)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_k);
				}
			}
		}

		/// <java-name>
		/// com/twilio/chat/ChatClient$SynchronizationStatus
		/// </java-name>
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$SynchronizationStatus", DoNotGenerateAcw=true)]
		public sealed class SynchronizationStatus : global::Java.Lang.Enum {


			/// <java-name>
			/// CHANNELS_COMPLETED
			/// </java-name>
			[global::Android.Runtime.Register ("CHANNELS_COMPLETED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus ChannelsCompleted {
				// Each read fetches the static Java constant again and wraps it. No managed copy
				// is kept between reads.
				get {
					const string __id = "CHANNELS_COMPLETED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// COMPLETED
			/// </java-name>
			[global::Android.Runtime.Register ("COMPLETED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Completed {
				get {
					const string __id = "COMPLETED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FAILED
			/// </java-name>
			[global::Android.Runtime.Register ("FAILED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Failed {
				get {
					const string __id = "FAILED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// STARTED
			/// </java-name>
			[global::Android.Runtime.Register ("STARTED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Started {
				get {
					const string __id = "STARTED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Calls getValue on the Java constant each time. The integer comes from Java, not from
			/// any managed ordering of these properties.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null); }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/ChatClient$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.SynchronizationStatus FromInt (int value)
			{
				// Looks up the constant for an integer through the Java static fromInt. Whatever
				// happens for an unknown integer happens on the Java side.
				const string __id = "fromInt.(I)Lcom/twilio/chat/ChatClient$SynchronizationStatus;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.SynchronizationStatus ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
				// The name becomes a local reference that lives across the static call and is
				// deleted in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/ChatClient$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.SynchronizationStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// JNIEnv.GetArray takes over the returned Java array reference and builds a
				// managed array of SynchronizationStatus wrappers from it.
				return (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus));
			}

			/// <summary>
			/// Binds this enum wrapper to its Java nested class. Every static field read and method
			/// call above resolves through it.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$SynchronizationStatus", typeof (SynchronizationStatus));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only this assembly wraps raw handles as SynchronizationStatus. Callers
			/// get instances from the static properties, FromInt, ValueOf or Values.
			/// </summary>
			internal SynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}

		/// <java-name>
		/// com/twilio/chat/ChatClient$ConnectionState
		/// </java-name>
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$ConnectionState", DoNotGenerateAcw=true)]
		public sealed class ClientConnectionState : global::Java.Lang.Enum {


			/// <java-name>
			/// CONNECTED
			/// </java-name>
			[global::Android.Runtime.Register ("CONNECTED")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Connected {
				// Like the synchronization constants, each read fetches the static Java field
				// again and wraps the local reference it returns.
				get {
					const string __id = "CONNECTED.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// CONNECTING
			/// </java-name>
			[global::Android.Runtime.Register ("CONNECTING")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Connecting {
				get {
					const string __id = "CONNECTING.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// DENIED
			/// </java-name>
			[global::Android.Runtime.Register ("DENIED")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Denied {
				get {
					const string __id = "DENIED.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// DISCONNECTED
			/// </java-name>
			[global::Android.Runtime.Register ("DISCONNECTED")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Disconnected {
				get {
					const string __id = "DISCONNECTED.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FATAL_ERROR
			/// </java-name>
			[global::Android.Runtime.Register ("FATAL_ERROR")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState FatalError {
				get {
					const string __id = "FATAL_ERROR.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the constant's integer from Java's getValue on every access.
			/// </summary>
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null); }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState FromInt (int value)
			{
				// Passes the integer to Java's static fromInt and wraps the constant that comes
				// back.
				const string __id = "fromInt.(I)Lcom/twilio/chat/ChatClient$ConnectionState;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$ConnectionState;";
				// The name string's local reference is released in finally after the lookup.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/ChatClient$ConnectionState;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array of constants into a managed ClientConnectionState array.
				return (global::Com.Twilio.Chat.ChatClient.ClientConnectionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.ChatClient.ClientConnectionState));
			}

			/// <summary>
			/// Binds this wrapper to the Java ConnectionState nested class.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$ConnectionState", typeof (ClientConnectionState));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal ClientConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}

		/// <summary>
		/// Binds ChatClient to its Java class. Instance calls below use InvokeAbstract methods
		/// through it, and static ones use StaticMethods.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient", typeof (ChatClient));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is no public constructor. A ChatClient only comes from wrapping an existing Java
		/// object, through this constructor or GetObject.
		/// </summary>
		internal ChatClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Each read asks Java for the channels object and wraps the returned local reference.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Channels Channels {
			[global::Android.Runtime.Register ("getChannels", "()Lcom/twilio/chat/Channels;", "GetGetChannelsHandler")]
			get {
				const string __id = "getChannels.()Lcom/twilio/chat/Channels;";
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Weak reference to the one listener implementor that every event below shares. Being
		/// weak, this field alone does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetListener;
		public event EventHandler<global::Com.Twilio.Chat.AddedToChannelNotificationEventArgs> AddedToChannelNotification {
			add {
				// On add, EventHelper reuses the implementor held by the weak reference. If there
				// is none, it creates one with __CreateIChatClientListenerImplementor and passes
				// it to SetListener. Then it attaches value to the matching handler on the
				// implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnAddedToChannelNotificationHandler += value);
			}
			remove {
				// On remove, value is detached. If __IsEmpty then reports no handlers left on the
				// implementor, SetListener(null) is called so Java stops holding it.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnAddedToChannelNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Follows the same shared-implementor pattern. Because all events attach to one
		/// implementor, the Java listener stays set while any event still has a handler.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelAddedEventArgs> ChannelAdded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnChannelAddedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnChannelAddedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.ChannelDeletedEventArgs> ChannelDeleted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnChannelDeletedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnChannelDeletedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.ChannelInvitedEventArgs> ChannelInvited {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnChannelInvitedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnChannelInvitedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.ChannelJoinedEventArgs> ChannelJoined {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnChannelJoinedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnChannelJoinedHandler -= value);
			}
		}

		/// <summary>
		/// The handler receives ChannelSynchronizationChangeEventArgs, raised through the same
		/// single implementor as the other events.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelSynchronizationChangeEventArgs> ChannelSynchronizationChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnChannelSynchronizationChangeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnChannelSynchronizationChangeHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.ChannelUpdatedEventArgs> ChannelUpdated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnChannelUpdatedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnChannelUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// Client-wide synchronization updates arrive here through the shared implementor.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ClientSynchronizationEventArgs> ClientSynchronization {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnClientSynchronizationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnClientSynchronizationHandler -= value);
			}
		}

		/// <summary>
		/// Connection changes arrive through this event. ConnectionState can also be read directly
		/// at any time.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ConnectionStateChangeEventArgs> ConnectionStateChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnConnectionStateChangeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnConnectionStateChangeHandler -= value);
			}
		}

		/// <summary>
		/// Subscribing here also installs the shared listener if no other event has done so yet.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ErrorEventArgs> Error {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnErrorHandler -= value);
			}
		}

		/// <summary>
		/// Asks Java for the current state on each read and wraps the constant returned.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState ConnectionState {
			[global::Android.Runtime.Register ("getConnectionState", "()Lcom/twilio/chat/ChatClient$ConnectionState;", "GetGetConnectionStateHandler")]
			get {
				const string __id = "getConnectionState.()Lcom/twilio/chat/ChatClient$ConnectionState;";
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.InvitedToChannelNotificationEventArgs> InvitedToChannelNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnInvitedToChannelNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnInvitedToChannelNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Calls Java's isReachabilityEnabled on each access. No value is stored.
		/// </summary>
		public unsafe bool IsReachabilityEnabled {
			[global::Android.Runtime.Register ("isReachabilityEnabled", "()Z", "GetIsReachabilityEnabledHandler")]
			get {
				const string __id = "isReachabilityEnabled.()Z";
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.NewMessageNotificationEventArgs> NewMessageNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnNewMessageNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnNewMessageNotificationHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.NotificationFailedEventArgs> NotificationFailed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnNotificationFailedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnNotificationFailedHandler -= value);
			}
		}

		/// <summary>
		/// Declared with the plain EventHandler type, so handlers get no event-specific argument
		/// type.
		/// </summary>
		public event EventHandler NotificationSubscribed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnNotificationSubscribedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnNotificationSubscribedHandler -= value);
			}
		}

		/// <summary>
		/// Reads the identity string from Java. GetString takes over and frees the returned
		/// reference.
		/// </summary>
		public unsafe string MyIdentity {
			[global::Android.Runtime.Register ("getMyIdentity", "()Ljava/lang/String;", "GetGetMyIdentityHandler")]
			get {
				const string __id = "getMyIdentity.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns a wrapper for the Java properties object the client reports on each read.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties Properties {
			[global::Android.Runtime.Register ("getProperties", "()Lcom/twilio/chat/ChatClient$Properties;", "GetGetPropertiesHandler")]
			get {
				const string __id = "getProperties.()Lcom/twilio/chat/ChatClient$Properties;";
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.RemovedFromChannelNotificationEventArgs> RemovedFromChannelNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnRemovedFromChannelNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnRemovedFromChannelNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Uses plain EventHandler like NotificationSubscribed, attached through the shared
		/// implementor.
		/// </summary>
		public event EventHandler TokenAboutToExpire {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnTokenAboutToExpireHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnTokenAboutToExpireHandler -= value);
			}
		}

		/// <summary>
		/// Attaching or detaching this handler follows the same add and remove rules as every other
		/// event here.
		/// </summary>
		public event EventHandler TokenExpired {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnTokenExpiredHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnTokenExpiredHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.UserSubscribedEventArgs> UserSubscribed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnUserSubscribedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnUserSubscribedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.UserUnsubscribedEventArgs> UserUnsubscribed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnUserUnsubscribedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnUserUnsubscribedHandler -= value);
			}
		}

		/// <summary>
		/// Like the other events, removing the last handler of any kind clears the Java listener.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.UserUpdatedEventArgs> UserUpdated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						__h => __h.OnUserUpdatedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor> (
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						v => SetListener (null),
						__h => __h.OnUserUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// Static, so it needs no client instance. It calls Java's static getSdkVersion and
		/// converts the result.
		/// </summary>
		public static unsafe string SdkVersion {
			[global::Android.Runtime.Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
			get {
				const string __id = "getSdkVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each read asks Java for the users object and wraps it.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Users Users {
			[global::Android.Runtime.Register ("getUsers", "()Lcom/twilio/chat/Users;", "GetGetUsersHandler")]
			get {
				const string __id = "getUsers.()Lcom/twilio/chat/Users;";
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Users> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='create' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.twilio.chat.ChatClient.Properties'] and parameter[4][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.ChatClient&gt;']]"
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/chat/ChatClient$Properties;Lcom/twilio/chat/CallbackListener;)V", "")]
		public static unsafe void Create (global::Android.Content.Context context, string token, global::Com.Twilio.Chat.ChatClient.ClientProperties properties, global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.ChatClient> listener)
		{
			// Static and returns nothing. The client is not returned here, and listener is typed
			// as a CallbackListener of ChatClient.
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/chat/ChatClient$Properties;Lcom/twilio/chat/CallbackListener;)V";
			// Only the token becomes a new local reference, so it is the only one deleted in
			// finally. The other arguments reuse the wrappers' existing handles.
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null context, properties or listener is passed to Java as a null reference
				// (IntPtr.Zero).
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_token);
				__args [2] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [3] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				// These KeepAlive calls keep the three wrappers reachable until the Java call has
				// returned, so their handles stay valid throughout it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (properties);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='dispose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispose", "()V", "")]
		public unsafe void Dispose ()
		{
			// Calls Java's dispose on this client, and that is the only step this method takes.
			const string __id = "dispose.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='handleNotification' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.NotificationPayload']]"
		[global::Android.Runtime.Register ("handleNotification", "(Lcom/twilio/chat/NotificationPayload;)V", "")]
		public unsafe void HandleNotification (global::Com.Twilio.Chat.NotificationPayload notification)
		{
			// No local reference is created here, so there is no try/finally. KeepAlive after the
			// call keeps the payload wrapper alive for the whole call.
			const string __id = "handleNotification.(Lcom/twilio/chat/NotificationPayload;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (notification == null ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (notification);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='registerFCMToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[global::Android.Runtime.Register ("registerFCMToken", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void RegisterFCMToken (string token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// The token string's local reference is freed in finally. The listener wrapper is held
			// alive until the call returns.
			const string __id = "registerFCMToken.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='registerGCMToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[global::Android.Runtime.Register ("registerGCMToken", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void RegisterGCMToken (string token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Has the same shape as RegisterFCMToken but calls the Java registerGCMToken method.
			const string __id = "registerGCMToken.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='removeListener' and count(parameter)=0]"
		[global::Android.Runtime.Register ("removeListener", "()V", "")]
		public unsafe void RemoveListener ()
		{
			// Calls Java's removeListener directly. weak_implementor_SetListener is not touched
			// here, so it may still refer to the implementor that the events attached.
			const string __id = "removeListener.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ChatClientListener']]"
		[global::Android.Runtime.Register ("setListener", "(Lcom/twilio/chat/ChatClientListener;)V", "")]
		public unsafe void SetListener (global::Com.Twilio.Chat.IChatClientListener listener)
		{
			// EventHelper calls this same setter to install and clear the shared event
			// implementor. A listener passed here directly goes through the same Java method.
			const string __id = "setListener.(Lcom/twilio/chat/ChatClientListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLogLevel", "(I)V", "")]
		static unsafe void SetLogLevel (int level)
		{
			// Private, and called only by the LogLevel overload in this class, which supplies one
			// of the integers 2 to 8.
			const string __id = "setLogLevel.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (level);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='shutdown' and count(parameter)=0]"
		[global::Android.Runtime.Register ("shutdown", "()V", "")]
		public unsafe void Shutdown ()
		{
			// Calls Java's shutdown on this client. Nothing is done on the managed side.
			const string __id = "shutdown.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='unregisterFCMToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[global::Android.Runtime.Register ("unregisterFCMToken", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void UnregisterFCMToken (string token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Mirrors RegisterFCMToken: the token reference is freed in finally and the listener
			// is kept alive across the call.
			const string __id = "unregisterFCMToken.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='unregisterGCMToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[global::Android.Runtime.Register ("unregisterGCMToken", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void UnregisterGCMToken (string token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Has the same shape as UnregisterFCMToken but calls the Java GCM variant.
			const string __id = "unregisterGCMToken.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='updateToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[global::Android.Runtime.Register ("updateToken", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void UpdateToken (string token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Returns nothing. Any outcome would come back through listener, whose handle is
			// passed as null when listener is null.
			const string __id = "updateToken.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Factory EventHelper calls when the weak reference holds no live implementor. The new
		/// implementor is built around this client.
		/// </summary>
		global::Com.Twilio.Chat.IChatClientListenerImplementor __CreateIChatClientListenerImplementor ()
		{
			return new global::Com.Twilio.Chat.IChatClientListenerImplementor (this);
		}
	}
}
