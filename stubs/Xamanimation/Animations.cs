// Stand-in for Xamanimation (animations declared in XAML for Xamarin.Forms), which no registry serves.
// Only the types the walkthrough slides use. Begin() applies each animation's end state to its target at
// once: there is no animation clock off a device.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Xamanimation
{
    public enum EasingType { CubicIn }

    public abstract class AnimationBase : BindableObject
    {
        public VisualElement Target { get; set; }
        public string Duration { get; set; }
        public EasingType Easing { get; set; }

        public void Begin() => Apply(Target);

        internal abstract void Apply(VisualElement target);
    }

    public class ColorAnimation : AnimationBase
    {
        public Color ToColor { get; set; }

        internal override void Apply(VisualElement target)
        {
            if (target != null) target.BackgroundColor = ToColor;
        }
    }

    public class FadeToAnimation : AnimationBase
    {
        public double Opacity { get; set; }

        internal override void Apply(VisualElement target)
        {
            if (target != null) target.Opacity = Opacity;
        }
    }

    public class TranslateToAnimation : AnimationBase
    {
        public double TranslateY { get; set; }

        internal override void Apply(VisualElement target)
        {
            if (target != null) target.TranslationY = TranslateY;
        }
    }

    [ContentProperty(nameof(Animations))]
    public class StoryBoard : AnimationBase
    {
        public List<AnimationBase> Animations { get; } = new List<AnimationBase>();

        internal override void Apply(VisualElement target)
        {
            foreach (var animation in Animations)
                animation.Apply(animation.Target ?? target);
        }
    }
}
