// Stand-in for the CardsView package (PanCardView): called members only, plus the bindable properties a XAML card
// view needs (ItemsSource, SelectedIndex, ItemViewFactory, PanPositionChangedCommand); no card is drawn or panned.
// Test-facing API: CardsView.CreateCurrentView() builds the selected item's view with the factory's Creator.
using System;
using System.Collections;
using System.Windows.Input;
using PanCardView.Factory;
using Xamarin.Forms;

namespace PanCardView.Factory
{
    public class CardViewFactoryRule
    {
        public Func<View> Creator { get; set; }
    }

    public class CardViewItemFactory
    {
        public CardViewItemFactory(CardViewFactoryRule rule)
        {
            Rule = rule;
        }

        public CardViewFactoryRule Rule { get; }

        public View CreateView(object context)
        {
            var view = Rule?.Creator?.Invoke();
            if (view != null)
            {
                view.BindingContext = context;
            }
            return view;
        }
    }
}

namespace PanCardView
{
    public class CardsView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CardsView), null);

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay);

        public static readonly BindableProperty ItemViewFactoryProperty =
            BindableProperty.Create(nameof(ItemViewFactory), typeof(CardViewItemFactory), typeof(CardsView), null);

        public static readonly BindableProperty PanPositionChangedCommandProperty =
            BindableProperty.Create(nameof(PanPositionChangedCommand), typeof(ICommand), typeof(CardsView), null);

        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public CardViewItemFactory ItemViewFactory
        {
            get { return (CardViewItemFactory)GetValue(ItemViewFactoryProperty); }
            set { SetValue(ItemViewFactoryProperty, value); }
        }

        public ICommand PanPositionChangedCommand
        {
            get { return (ICommand)GetValue(PanPositionChangedCommandProperty); }
            set { SetValue(PanPositionChangedCommandProperty, value); }
        }

        /// <summary>
        /// Gives null when no items are set, SelectedIndex lies outside 0 to Count-1, or no factory
        /// is set; with three items and SelectedIndex 3 nothing is built.
        /// </summary>
        public View CreateCurrentView()
        {
            var items = ItemsSource;
            if (items == null || SelectedIndex < 0 || SelectedIndex >= items.Count)
            {
                return null;
            }
            return ItemViewFactory?.CreateView(items[SelectedIndex]);
        }
    }

    /// <summary>
    /// In the package this subclass changes how the cards move; here it adds nothing and acts
    /// exactly as CardsView.
    /// </summary>
    public class CarouselView : CardsView
    {
    }
}
