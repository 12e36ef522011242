/*
 * Builds the card template for a PanCardView carousel. Each card is an AbsoluteLayout holding a
 * rounded, clipped Frame, and the Frame's background is bound to the card's "Color". The Frame
 * holds a cached image whose source is copied from the card's binding context whenever that
 * context changes.
 */
using FFImageLoading.Forms;
using PanCardView.Factory;
using Xamarin.Forms;

namespace Almetec.BusinessLogic
{
    public static class RuleHolder
    {
        public static CardViewFactoryRule Rule { get; } = new CardViewFactoryRule
        {
            Creator = () =>
            {
                var container = new AbsoluteLayout();
                var main = new Frame
                {
                    Padding = 0,
                    HasShadow = false,
                    CornerRadius = 10,
                    IsClippedToBounds = true
                };
                main.SetBinding(Frame.BackgroundColorProperty, "Color");
                // Position (.5, .5) is proportional, so the frame is centred, while width and
                // height stay fixed at 300 units.
                container.Children.Add(main, new Rectangle(.5, .5, 300, 300), AbsoluteLayoutFlags.PositionProportional);
                var image = new CachedImage()
                {
                    Aspect = Aspect.AspectFill,
                };
                main.Content = image;

                container.BindingContextChanged += (sender, e) =>
                {
                    if (container?.BindingContext == null)
                    {
                        return;
                    }

                    // Read through dynamic, so any context with a Source member works; a context
                    // without one throws at run time.
                    image.Source = ((dynamic)container.BindingContext).Source;
                };

                return container;
            }
        };

    }
}
