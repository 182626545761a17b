// Stand-in for Prism.Mvvm.ViewModelLocator and ViewModelLocationProvider (Prism.Wpf/Prism.Core):
// a view marked AutoWireViewModel="True" gets as DataContext the view model named by convention
// ("X.Views.FooView" -> "X.ViewModels.FooViewModel", in the view's assembly), made by the
// default view model factory (the container, set by the bootstrapper).
using System;
using System.Windows;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoWireViewModelProperty = DependencyProperty.RegisterAttached(
            "AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), new PropertyMetadata(false, OnAutoWireViewModelChanged));

        public static bool GetAutoWireViewModel(DependencyObject obj) => (bool)obj.GetValue(AutoWireViewModelProperty);

        public static void SetAutoWireViewModel(DependencyObject obj, bool value) => obj.SetValue(AutoWireViewModelProperty, value);

        private static void OnAutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue && d is FrameworkElement view)
            {
                ViewModelLocationProvider.AutoWireViewModelChanged(view, (v, viewModel) => ((FrameworkElement)v).DataContext = viewModel);
            }
        }
    }

    public static class ViewModelLocationProvider
    {
        private static Func<Type, object> defaultViewModelFactory = Activator.CreateInstance;

        public static void SetDefaultViewModelFactory(Func<Type, object> viewModelFactory)
        {
            defaultViewModelFactory = viewModelFactory;
        }

        /// <summary>
        /// Does nothing when no view model type of the conventional name exists.
        /// </summary>
        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContextCallback)
        {
            var viewType = view.GetType();
            var viewName = viewType.FullName.Replace(".Views.", ".ViewModels.");
            var suffix = viewName.EndsWith("View") ? "Model" : "ViewModel";
            var viewModelType = viewType.Assembly.GetType(viewName + suffix);
            if (viewModelType != null)
            {
                setDataContextCallback(view, defaultViewModelFactory(viewModelType));
            }
        }
    }
}
