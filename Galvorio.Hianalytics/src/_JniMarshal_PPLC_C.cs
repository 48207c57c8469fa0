/*
 * Same JNI callback shape as the signed-byte version, but it takes and returns a char.
 */
using System;
using Android.Runtime;

internal delegate char _JniMarshal_PPLC_C(IntPtr jnienv, IntPtr klass, IntPtr p0, char p1);
