/*
 * Delegate signature for a JNI native callback that takes three pointers and a signed byte and
 * returns a signed byte.
 */
using System;
using Android.Runtime;

internal delegate sbyte _JniMarshal_PPLB_B(IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1);
