/*
 * Declares a serializable two-value enum, Menu then Instr, numbered 0 and 1.
 */
using System;
[Serializable]
internal enum ControlMenu
{
    Menu, 
    Instr
}
