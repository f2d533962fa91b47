/*
 * Composes and sends an e-mail for one account. OnNavigatingTo takes the account passed under
 * "account" and keeps its ID in AccountID. It fills Recieverslist with that account's own address,
 * then loads the selectable contact list and the templates. The view fills the draft through
 * Selectedtemple, Getrecievers and the bound properties, and Sendbutton posts it as one SendMail
 * to api/SendMail. Cancelbutton clears the draft and reloads the lists, and IsBusy brackets each
 * network step.
 */
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Plugin.Connectivity;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using chart.Help;
using System.Collections.ObjectModel;

namespace chart.ViewModels
{
    public class EmailPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// Comma-separated addresses that come from the account lookup and Getrecievers; they are
        /// sent unchanged as SendMail.Recievers.
        /// </summary>
        string _Recieverslist;
        public GenericRestClient<Email> _genericContact { get; private set; }
        public GenericRestClient<Template> _generictemplate { get; private set; }
        public IPageDialogService _dialogService { get; private set; }
        public INavigationService _NavigationService { get; private set; }
        public DelegateCommand Sendbutton_Clicked { get; private set; }
        public DelegateCommand Cancelbutton_Clicked { get; private set; }

        public string Recieverslist
        {
            get => _Recieverslist;
            set => SetProperty(ref _Recieverslist, value);
        }
        string _cclist;

        public string cclist
        {
            get => _cclist;
            set => SetProperty(ref _cclist, value);
        }
        string _Bcclist;

        public string Bcclist
        {
            get => _Bcclist;
            set => SetProperty(ref _Bcclist, value);
        }
        string _Subject;

        public string Subject
        {
            get => _Subject;
            set => SetProperty(ref _Subject, value);
        }
        decimal _AccountID;

        public decimal AccountID
        {
            get => _AccountID;
            set => SetProperty(ref _AccountID, value);
        }
        /// <summary>
        /// Fills Subject and Message from the template at selectedIndex. An empty list leaves both
        /// unchanged. An index past the end, or a null Subject, throws before either is set, and
        /// the catch records it.
        /// </summary>
        public void Selectedtemple(int selectedIndex)
        {
            try
            {
                if (TemplatesList.Count > 0)
                {
                    Subject = TemplatesList[selectedIndex].Subject.ToString();
                    Message = TemplatesList[selectedIndex].Message.ToString();
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        string _Message;

        public string Message
        {
            get => _Message;
            set => SetProperty(ref _Message, value);
        }
        bool _listvisible;

        public bool Listvisible
        {
            get => _listvisible;
            set => SetProperty(ref _listvisible, value);
        }
        public EmailPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _dialogService = pageDialogService;
            _NavigationService = navigationService;
            Sendbutton_Clicked = new DelegateCommand(Sendbutton);
            Cancelbutton_Clicked = new DelegateCommand(Cancelbutton);
        }

        /// <summary>
        /// Clears receivers, message and subject but keeps CC and BCC, then reloads contacts and
        /// templates.
        /// </summary>
        private async void Cancelbutton()
        {
            try
            {
                Recieverslist = null;
                Message = null;
                Subject = null;
                await LoadDataAsync(AccountID);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Sends the draft as one SendMail built from the bound properties and stamped with the
        /// user ID from Settings and the local time. On success the user is told and taken to the
        /// OutstandingPage path from a new navigation root, because the leading slash makes Prism
        /// reset the stack. On failure or with no connection, only an alert is shown and the draft
        /// stays.
        /// </summary>
        private async void Sendbutton()
        {
            IsBusy = true;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    var Mailcontact = new SendMail()
                    {
                        Recievers = Recieverslist,
                        AccountID = AccountID,
                        Message = Message,
                        Subject = Subject,
                        UserID = Help.Settings.Current.ID,
                        Datetime = DateTime.Now,
                        CC = cclist,
                        BCC = Bcclist
                    };

                    string url = "api/SendMail";
                    // A new client is created for each send and kept in _genericClientSendMail.
                    _genericClientSendMail = new GenericRestClient<SendMail>();
                    bool success = await _genericClientSendMail.PostAsync(Mailcontact, url);

                    if (success)
                    {
                        await _dialogService.DisplayAlertAsync("", "Mail has been send", "OK");
                        await _NavigationService.NavigateAsync("/NavigationPage/LandingPage/OutstandingPage");
                    }
                    else
                    {
                        await _dialogService.DisplayAlertAsync("", "Something went wrong please try again", "OK");

                    }
                }
                else
                {
                    await _dialogService.DisplayAlertAsync("", "Please check your internet connection", "OK");
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            // After the catch, so busy ends whether the post succeeded, failed or threw.
            IsBusy = false;
        }

        /// <summary>
        /// Puts each selected contact's address at the front of Recieverslist. For example, with
        /// "a" already listed and b then c selected, the list becomes "c,b,a". An address already
        /// found anywhere in the string is not added again.
        /// </summary>
        public void Getrecievers()
        {
            IsBusy = true;
            try
            {
                foreach (var Item in GetNewData().Where(x => x.Selected))
                {
                    if (Recieverslist != null)
                    {
                        if (!Recieverslist.Contains(Item.Data.email))
                        {
                            Recieverslist = Item.Data.email + "," + Recieverslist;
                        }
                    }
                    else
                    {
                        // A null list takes the first address alone, so no leading comma appears.
                        Recieverslist = Item.Data.email;
                    }

                }

            }

            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            IsBusy = true;
            try
            {
                // The account passed under "account" sets AccountID before any request, so
                // Sendbutton and Cancelbutton use it later.
                Outstandingaccount x = (Outstandingaccount)parameters["account"];
                AccountID = x.ID;
                if (parameters.ContainsKey("account"))
                {
                    Outstandingaccount account = (Outstandingaccount)parameters["account"];
                    // Only a positive ID triggers the account lookup. The first returned record's
                    // EMail replaces any receivers already set.
                    if (account.ID > 0)
                    {
                        string url = "api/Accounts/" + account.ID + "/";
                        _genericContacti = new GenericRestClient<Account>();
                        var data = await _genericContacti.GetAsync(url);
                        // A null result is checked before data is dereferenced.
                        if (data != null && data.Count > 0)
                        {
                            Recieverslist = data.FirstOrDefault().EMail;
                        }
                    }
                }
                // Contacts and templates load only after the receiver lookup has finished.
                await LoadDataAsync(x.ID);
            }
            catch (Exception ex)
            {
                IsBusy = false;
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Copies each selected contact into a new wrapper. The returned list holds only the
        /// selected entries, each marked selected.
        /// </summary>
        public List<SelectableData<Email>> GetNewData()
        {
            var NewData = new List<SelectableData<Email>>();

            foreach (var Item in Contact.Where(c => c.Selected))
            {
                NewData.Add(new SelectableData<Email>()
                {
                    Data = Item.Data,
                    Selected = Item.Selected

                });

            }
            return NewData;
        }
        public GenericRestClient<Account> _genericContacti { get; set; }
        ObservableCollection<Template> _TemplatesList;

        public ObservableCollection<Template> TemplatesList
        {
            get => _TemplatesList;
            set => SetProperty(ref _TemplatesList, value);
        }
        /// <summary>
        /// When online, loads every contact address and every template. Offline it only shows an
        /// alert and leaves the current lists as they are.
        /// </summary>
        private async Task LoadDataAsync(decimal accountId)
        {
            IsBusy = true;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // Contact loading has its own try, so a failed contact request still lets the
                    // templates load below.
                    try
                    {
                        string url = "api/AllEmailId";
                        _genericContact = new GenericRestClient<Email>();
                        var data = await _genericContact.GetAsync(url);
                        LoadData(data);
                    }
                    catch (Exception ex)
                    {

                        Crashes.TrackError(ex);
                    }

                    string urll = "api/Templates";
                    _generictemplate = new GenericRestClient<Template>();
                    var dataa = await _generictemplate.GetAsync(urll);
                    // A null template result throws here because ObservableCollection rejects a
                    // null source, and the outer catch records it.
                    TemplatesList = new ObservableCollection<Template>(dataa);
                }
                else
                {
                    await PageDialogService.DisplayAlertAsync("Oh no!", "No Internet found. Check your Connection or try again ", "DISMISS");
                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Wraps every fetched Email in a SelectableData and replaces Contact in one assignment, so
        /// bound views see a single change. Listvisible is true only when at least one contact
        /// arrived. A null list throws in the loop and leaves both Contact and Listvisible
        /// unchanged.
        /// </summary>
        private void LoadData(List<Email> data)
        {
            IsBusy = true;
            try
            {
                var contactd = new ObservableCollection<SelectableData<Email>>();
                foreach (var Item in data)
                {
                    contactd.Add(
                         new SelectableData<Email>()
                         {
                             Data = Item

                         });
                }
                Contact = contactd;
                if (contactd.Count > 0)
                {
                    Listvisible = true;
                }
                else
                {
                    Listvisible = false;
                }


            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }
        ObservableCollection<SelectableData<Email>> _Contact;

        public ObservableCollection<SelectableData<Email>> Contact
        {
            get => _Contact;
            set => SetProperty(ref _Contact, value);
        }

        public GenericRestClient<SendMail> _genericClientSendMail { get; private set; }
    }
}
