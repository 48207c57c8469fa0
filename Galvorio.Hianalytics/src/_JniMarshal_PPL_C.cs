/*
 * JNI callback signature that takes only the three pointers and returns a char.
 */
using System;
using Android.Runtime;

internal delegate char _JniMarshal_PPL_C(IntPtr jnienv, IntPtr klass, IntPtr p0);
