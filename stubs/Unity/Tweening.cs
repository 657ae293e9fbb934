// Stand-in for DOTween (DG.Tweening): the one tween the game uses, moving localPosition.x over
// time as EngineLoop advances frames. DOTween itself is a Unity plug-in and cannot run here.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutCubic
    }

    public class Tweener
    {
        private readonly Transform target;
        private readonly float from;
        private readonly float to;
        private readonly float duration;
        private float elapsed;
        private Ease ease = Ease.Linear;

        internal Tweener(Transform target, float to, float duration)
        {
            this.target = target;
            from = target.localPosition.x;
            this.to = to;
            this.duration = duration;
            EngineLoop.AddTween(this);
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        /// <summary>Tweens play as soon as they are made, as DOTween's do by default.</summary>
        public Tweener Play()
        {
            return this;
        }

        /// <summary>Moves the target one frame on; false once the tween has ended.</summary>
        internal bool Step(float deltaTime)
        {
            if (target == null)
            {
                return false;
            }
            elapsed += deltaTime;
            float t = duration <= 0 ? 1 : Math.Min(1f, elapsed / duration);
            if (ease == Ease.OutCubic)
            {
                t = 1 - (1 - t) * (1 - t) * (1 - t);
            }
            Vector3 p = target.localPosition;
            p.x = from + (to - from) * t;
            target.localPosition = p;
            return elapsed < duration;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, endValue, duration);
        }
    }
}
