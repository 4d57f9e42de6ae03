/*
 * Declares a serializable three-value enum, Agree0 through Agree2, numbered 0 to 2.
 */
using System;
[Serializable]
internal enum ControlState
{
    Agree0, 
    Agree1, 
    Agree2
}
