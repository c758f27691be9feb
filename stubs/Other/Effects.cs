// Stand-in for the 2DxFX sprite effect components (_2dxFX_Fire, _2dxFX_Liquid): switched on and off by
// the scripts, they draw nothing here.
using UnityEngine;

public class _2dxFX_Fire : Behaviour { }

public class _2dxFX_Liquid : Behaviour { }
