/*
 * Declares a two-state Flag and callback delegates that take one generic value, one GameObject, or
 * two generic values.
 */
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;

namespace HelperFunction
{
    public enum Flag
    {
        Continue,
        Stop
    }

    public delegate void OneParamFunc<T>(T t);
    public delegate void OneParamObjFunc(GameObject t);
    public delegate void TwoParamFunc<T, S>(T t, S s);
}
