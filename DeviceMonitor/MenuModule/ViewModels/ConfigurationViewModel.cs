/*
 * Backs the settings dialog by writing the user's choices into the configuration object from the
 * configuration service, and closes the dialog by publishing CloseGlobalDialogEvent. Picking a
 * language only records its shortcut and shows the changed-language notice. A theme switch sets a
 * please-wait flag, lets the dispatcher render, then on an idle pass updates the configuration,
 * refreshes the log view and applies the theme. While the flag is set, language changes, theme
 * changes and closing are ignored.
 */
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace DeviceMonitor.MenuModule.ViewModels
{
    public class ConfigurationViewModel : BindableBase, IConfigurationWindowViewModel
    {
        private readonly Configuration configuration;
        private ICollection<Language> languages;
        private Language selectedLanguage;
        private Visibility languageWasChanged;
        private bool isDarkTheme;
        private bool isPleaseWaitMode;
        private ILanguageService languageService;
        private IConfigurationService configurationService;
        private IThemeService themeService;
        private ILogViewModel logViewModel;
        private IEventAggregator eventAggregator;

        public ICollection<Language> Languages
        {
            get => this.languages;
            set => SetProperty(ref this.languages, value);
        }

        public Language SelectedLanguage
        {
            get => this.selectedLanguage;
            set
            {
                SetProperty(ref this.selectedLanguage, value);
                this.SetLanguage(value);
            }
        }

        public Visibility LanguageWasChanged
        {
            get => this.languageWasChanged;
            set => SetProperty(ref this.languageWasChanged, value);
        }

        public bool IsDarkTheme
        {
            get => this.isDarkTheme;
            set {
                SetProperty(ref this.isDarkTheme, value);
                this.SetTheme(value);
            }
        }

        public bool IsPleaseWaitMode
        {
            get => this.isPleaseWaitMode;
            set => SetProperty(ref this.isPleaseWaitMode, value);
        }

        public ICommand CloseCommand { get; private set; }

        public ConfigurationViewModel(ILogViewModel logViewModel, ILanguageService languageService, IConfigurationService configurationService, IThemeService themeService, IEventAggregator eventAggregator)
        {
            this.configurationService = configurationService;
            this.languageService = languageService;
            this.themeService = themeService;
            this.logViewModel = logViewModel;
            this.eventAggregator = eventAggregator;
            // Must run before SelectedLanguage is assigned below, because its setter calls
            // SetLanguage, which writes into this configuration.
            this.configuration = this.configurationService.GetConfiguration();
            this.Languages = this.languageService.GetAvailableLanguages();
            this.SelectedLanguage = this.languageService.GetCurrentLanguage();
            // Assigning SelectedLanguage above ran SetLanguage and made the notice visible;
            // resetting it here keeps it hidden until the user picks a language.
            this.LanguageWasChanged = Visibility.Hidden;
            // Writes the field, not the property, so SetTheme is not triggered and the theme is
            // not reapplied while the dialog is built.
            this.isDarkTheme = this.configuration.Theme == Theme.Dark;
            this.CloseCommand = new DelegateCommand(Close);
        }

        private void SetLanguage(Language language)
        {
            // Language changes during a theme switch are not recorded in the configuration, though
            // the setter has already stored the selection itself.
            if (this.IsPleaseWaitMode)
            {
                return;
            }

            this.configuration.LanguageShortcut = language.Shortcut;
            this.LanguageWasChanged = Visibility.Visible;
        }

        private void Close()
        {
            if(this.IsPleaseWaitMode)
            {
                return;
            }

            // Exits dialog window
            this.eventAggregator.GetEvent<CloseGlobalDialogEvent>().Publish();
        }

        private void SetTheme(bool isDark)
        {
            if(this.IsPleaseWaitMode)
            {
                return;
            }

            this.IsPleaseWaitMode = true;
            // Flushes queued dispatcher work so the please-wait state can render before the theme
            // switch starts.
            this.DoEvents();

            // ContextIdle runs the switch only after higher-priority work such as layout and
            // rendering has been processed.
            Application.Current.Dispatcher.BeginInvoke(new Action(() => 
            {
                this.configuration.Theme = isDark ?
                Theme.Dark
                : Theme.Light;

                this.logViewModel.Refresh();
                this.themeService.SetTheme(isDark);
                this.DoEvents();

                // Cleared last, so input stays blocked until both the log refresh and the theme
                // change have finished.
                this.IsPleaseWaitMode = false;
            }), DispatcherPriority.ContextIdle);
        }

        private void DoEvents()
        {
            // Invoke blocks until the empty delegate runs at Background priority, which happens
            // only after queued work of higher priority, such as rendering, is done.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
        }
    }
}
