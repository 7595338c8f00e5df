/*
 * Declares an animation callback that takes a target, a value, progress t and a completion flag,
 * plus an interface exposing duration, settable progress, running state and Abort.
 */
using UnityEngine;

namespace Battlehub.Utils
{
    public delegate void AnimationCallback<TObj, TValue>(TObj obj, TValue value, float t, bool completed);

    public interface IAnimationInfo
    {
        float Duration
        {
            get;
        }

        float T
        {
            get;
            set;
        }

        bool InProgress
        {
            get;
        }

        void Abort();
    }
}
