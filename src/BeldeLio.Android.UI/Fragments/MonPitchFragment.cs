using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.OS;
using Android.Net;
using Android.Text;
using Android.Views;
using Android.Text.Method;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Animation;
using Android.Graphics.Drawables;

using BeldeLio.Core.Videos;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Metier.Videos;
using BeldeLio.Metier;
using BeldeLio.Core.Traductions;
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.Android.UI.Fragments
{
	public class MonPitchFragment : AndroidBaseClass.BaseFragment
	{
		public enum TypeOfActivityResult { Facebook, Twitter, Mail, Sms, PartageGlobal, ConnexionCompte, Visualisation }


        #region Members

        private bool _flagSaisieTxvDescriptionEnCours;

        private ImageButton _btnCrayon;
        private ImageButton _btnFacebook;
        private ImageButton _btnPeNet;
        private ImageButton _btnTwitter;
        private ImageButton _btnMail;
        private ImageButton _btnSms;
        private ImageButton _btnPartageGlobal;

        private HorizontalScrollView _scrollViewBtnsPartage;

        private TextView _txvDescription;
        private TextView _lblNbrCharacteresRestant;

        private VideoMobile _videoMobile;

        private UtilisateurMobile _utilisateurMobile;

        private global::Android.App.ProgressDialog _mProgressDialogDepartEtFin;
        private global::Android.App.ProgressDialog _mProgressDialogProgress;

        private int _nbrByteVideo;

        private bool _flagPremierByteEnvoye = true;
        private bool _flagFinalisationEnvoi;

        private bool _flagEnvoiFacebook;
        private bool _flagEnvoiTwitter;
        private bool _flagEnvoiSms;
        private bool _flagEnvoiPeNet;
        private bool _flagEnvoiMail;
        private bool _flagCopierLien;
        private bool _flagEnvoiPartageGlobal;
        #endregion

        #region methodes surchargées

        public MonPitchFragment()
        {
            // RetainInstance false means the fragment is rebuilt on configuration changes, and its
            // flags and dialogs are lost.
            this.RetainInstance = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View __view = inflater.Inflate(Resource.Layout.MonPitch, null);

            //chargement des controls a afficher 
            Initialisation(__view);

            return __view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // insertion de l'animation uniquement affichage de la page

            // On every resume the share bar jumps right within 10 ms, then its end handler scrolls
            // it back to 0 over 1500 ms. This shows the user that the row scrolls.
            ObjectAnimator animation = ObjectAnimator.OfInt(_scrollViewBtnsPartage, "scrollX", 1000);

            AnimatorSet sequence = new AnimatorSet();
            sequence.SetDuration(10);
            sequence.Play(animation);
            sequence.AnimationEnd += Animators_AnimationEnd;
            sequence.Start();
        }

        /// <summary>
        /// Scrolls back to the start. This is the second half of the hint started in OnResume.
        /// </summary>
        private void Animators_AnimationEnd(object sender, EventArgs e)
        {
            ObjectAnimator animation = ObjectAnimator.OfInt(_scrollViewBtnsPartage, "scrollX", 0);

            AnimatorSet sequence = new AnimatorSet();
            sequence.SetDuration(1500);
            sequence.Play(animation);
            sequence.Start();
        }

        /// <summary>
        /// Initialisation control layout
        /// </summary>
        /// <param name="__view"></param>
        private void Initialisation(View __view)
        {
            //affectation de la page actuelle
            ContextApplication.FragmentAAfficher = typeof(MonPitchFragment);

            // pour le switch vers la page visualisation on passe dans le onclick
            ImageView imgPitchLongView = (ImageView)__view.FindViewById(Resource.Id.imgView);
            imgPitchLongView.Click += img_Click;

            //Parametrage de la textEdit description
            _txvDescription = __view.FindViewById<TextView>(Resource.Id.libelleDescription);
            // ScrollingMovementMethod lets a long description scroll inside its fixed-size
            // TextView.
            _txvDescription.MovementMethod = new ScrollingMovementMethod();
            // Tapping the description opens the same edit popup as the pencil button.
            _txvDescription.Click += new EventHandler(BtnCrayon_ClickPopup);

            if (ContextApplication.VideoMobile != null)
            {
                _videoMobile = ContextApplication.VideoMobile;

                _txvDescription.Text = _videoMobile.Commentaire;

                ContextApplication.AbsoluteStringUrlVideo = _videoMobile.UrlInterne;

                // chargement des images
                Java.IO.File f = new Java.IO.File(_videoMobile.ImagePath);
                // The saved image file is tried first. The in-memory preview bytes are used only
                // when that file is missing.
                if (f.Exists())
                {
                    Bitmap bitmap = BitmapFactory.DecodeFile(f.AbsolutePath);
                    imgPitchLongView.SetImageBitmap(bitmap);
                    imgPitchLongView.SetScaleType(ImageView.ScaleType.FitCenter);
                }
                else if (_videoMobile.ImagePreview != null)
                {
                    Stream myStream = new MemoryStream(_videoMobile.ImagePreview);

                    BitmapFactory.Options options = new BitmapFactory.Options();
                    Bitmap bitmap = BitmapFactory.DecodeStream(myStream);

                    imgPitchLongView.SetImageBitmap(bitmap);
                    imgPitchLongView.SetScaleType(ImageView.ScaleType.FitCenter);
                }
            }

            //Parametrage du label guide d'ecriture
            _lblNbrCharacteresRestant = (TextView)__view.FindViewById(Resource.Id.libelleNbCaracteresRestant);

            _lblNbrCharacteresRestant.Visibility = ViewStates.Invisible;
            // The counter shows used/maximum. For a 37-character description it reads "37/140".
            // The limit 140 matches the length filter of the edit popup.
            _lblNbrCharacteresRestant.Text = string.Format("{0}/{1}", _txvDescription.Text.Length, ContextApplication.NombreCharacteresDescriptionPitch);


             // initialisation du click des boutons 
            _btnFacebook = (ImageButton)__view.FindViewById(Resource.Id.btnFacebook);
            _btnFacebook.Click += _BtnFacebook_Click;

            _btnTwitter = (ImageButton)__view.FindViewById(Resource.Id.btnTwitter);
            _btnTwitter.Click += _BtnTwitter_Click;
           
            _btnPeNet = (ImageButton)__view.FindViewById(Resource.Id.btnPeNet);
            _btnPeNet.Click += _btnPeNet_Click;

            _btnMail = (ImageButton)__view.FindViewById(Resource.Id.btnMail);
            _btnMail.Click += _BtnMail_Click;

            _btnSms = (ImageButton)__view.FindViewById(Resource.Id.btnSms);
            _btnSms.Click += _BtnSms_Click;

            _btnPartageGlobal = (ImageButton)__view.FindViewById(Resource.Id.btnPartageGlobal);
            _btnPartageGlobal.Click += _BtnPartageGlobal_Click;

            _scrollViewBtnsPartage = (HorizontalScrollView)__view.FindViewById(Resource.Id.scrollViewBtnsPartage);

            _btnCrayon = (ImageButton)__view.FindViewById(Resource.Id.btnCrayon);
            _btnCrayon.Click += new EventHandler(BtnCrayon_ClickPopup);
            _btnCrayon.SetImageResource(Resource.Drawable.btnCrayon);

            //bouton copie de lien de la video generique
            Button btnCopyLink = (Button)__view.FindViewById(Resource.Id.btnCopyLink);
            btnCopyLink.Click += BtnCopyLink_Click;

            //bouton partager
            Button btnPartager = (Button)__view.FindViewById(Resource.Id.btnPartager);
            btnPartager.Click += _BtnPartager_Click;

        }

        /// <summary>
        /// click image affiche click uniquement vers la visualisation (URL a controler )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void img_Click(object sender, EventArgs e)
        {
            // on switch sur la nouvelle page affichage video 
            if (!string.IsNullOrEmpty(ContextApplication.AbsoluteStringUrlVideo))
                NavigateForResult(typeof(VisualisationFragment), (int)TypeOfActivityResult.Visualisation);
            else
            {
                VideoMobile video = ContextApplication.VideoMobile;
                if (!string.IsNullOrWhiteSpace(video.UrlVimeo))
                {
                    var uriLink = global::Android.Net.Uri.Parse(ContextMetier.UrlPlayerVideo + video.UrlVimeo);
                    var intenLink = new Intent(Intent.ActionView, uriLink);
                    StartActivity(intenLink);
                }
            }
        }

        /// <summary>
        /// Retour de l'ouverture du l'applicatoin securisé de facebook : START => ACTIVITYFORRESULT 
        /// </summary>
        /// <param name="__requestCode"></param>
        /// <param name="__resultCode"></param>
        /// <param name="__data"></param>
        public override void OnActivityResult(int __requestCode, int __resultCode, Intent __data)
        {
            // The request code is the enum value passed to StartActivityForResult or
            // NavigateForResult, so the cast maps it back to the channel that was launched.
            TypeOfActivityResult __typeOfResult = (TypeOfActivityResult)__requestCode;

            //Traitement specifique du retour envoi video,
            //le code Request est enregistré dans la classe utilitaire video lors de l'envoi 
            if (__requestCode == (int)TypeOfActivityResult.Visualisation)
            {
                return;
            }

            // Each channel that reports back clears its own flag and calls Partage again, so the
            // next still-selected channel opens. The channels open one after another in Partage's
            // order until no flag is left. PeNet uses StartActivity, so it never comes back here:
            // ShareOnPeNet clears its flag itself.
            switch (__typeOfResult)
            {
                case TypeOfActivityResult.Facebook:
                    _flagEnvoiFacebook = false;
                    ChangeBtnState();
                    // Runs after the flag is cleared. Otherwise Partage would pick the same
                    // channel again and reopen it without end.
                    Partage();
                    break;
                case TypeOfActivityResult.Twitter:
                    _flagEnvoiTwitter = false;
                    ChangeBtnState();
                    Partage();
                    break;
                case TypeOfActivityResult.Mail:
                    _flagEnvoiMail = false;
                    ChangeBtnState();
                    Partage();
                    break;
                case TypeOfActivityResult.Sms:
                    _flagEnvoiSms = false;
                    ChangeBtnState();
                    Partage();
                    break;
                case TypeOfActivityResult.PartageGlobal:
                    _flagEnvoiPartageGlobal = false;
                    ChangeBtnState();
                    Partage();
                    break;
            }
        }

        /// <summary>
        /// Partage les video via les application 
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        async void _BtnPartager_Click(object __sender, EventArgs __e)
        {
           
            if (CheckConnexionUtilisateur())
            {
                if (_videoMobile != null)
                {
                    // _utilisateurMobile is filled by CheckConnexionUtilisateur just above. That
                    // call must stay first.
                    _videoMobile.UtilisateurId = _utilisateurMobile.UtilisateurId;

                    // The quota is checked both here and inside EnvoyerVideo; a video already sent
                    // needs no new upload, so the quota does not stop its sharing.
                    if (_videoMobile.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine || ContextMetier.NombreVideosEnvoyees < ContextMetier.NombreDeVideosEnregistrables)
                    {
                        // A video already marked as fully sent is not uploaded again. Its existing
                        // link is shared directly.
                        if (_videoMobile.EtatVideo != EnumRetourEnvoiVideo.EnvoiTermine)
                        {
                            //Verification Connexion avant Upload
                            if (Outils.InternetEstDispo(this.Activity.BaseContext))
                            {
                                // EnvoyerVideo finishes when Video.Envoyer returns. The save and
                                // the refresh of _videoMobile happen later through the
                                // OnVideoEnvoye and OnSaveVideoCompleted events, on their own
                                // schedule.
                                await EnvoyerVideo();
                            }
                            else
                                ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET, true);
                        }

                        // The link exists only once the video is sent: the upload ran, or was
                        // skipped because the video was already sent. Without a connection, or
                        // after a failed upload, nothing is shared.
                        if (_videoMobile.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine)
                            Partage();
                    }
                    else
                        ShowAlert(string.Format(StringsFr.QUOTA_VIDEO_ENVOYEE_ATTEINT, ContextMetier.NombreDeVideosEnregistrables), true);

                }
            }
            else
                AuthentificateUser();
        }

        /// <summary>
        /// Partage la video
        /// </summary>
        private void Partage()
        {
            // Every channel, clipboard included, gets the same public player link built from the
            // UrlVimeo of the video. Partage is called after the upload so that UrlVimeo can
            // already hold the value saved by videoMetier_OnSaveVideoCompleted.
            string lien = ContextMetier.UrlPlayerVideoAPartager + _videoMobile.UrlVimeo;

            // The order of this chain sets which channel opens first when several buttons are on.
            // Copy link comes first so that BtnCopyLink_Click only copies and never opens an app.
            if (_flagCopierLien)
                ShareOnClipBoard(lien);
            else if (_flagEnvoiFacebook)
                ShareOnFacebook(lien);
            else if (_flagEnvoiPeNet)
                ShareOnPeNet();
            else if (_flagEnvoiTwitter)
                ShareOnTwitter(lien);
            else if (_flagEnvoiMail)
                ShareOnMailer(lien);
            else if (_flagEnvoiSms)
                ShareOnSms(lien);
            else if (_flagEnvoiPartageGlobal)
                ShareOnPartageGlobal(lien);
        }

        /// <summary>
        /// Envoi la video sur le die (copie du lien via destination de page ) 
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        async void BtnCopyLink_Click(object __sender, EventArgs __e)
        {
            if (CheckConnexionUtilisateur())
            {
                // Nothing to copy without a video on this screen.
                if (_videoMobile == null)
                    return;

                //copie le lien dans le press-papiers  
                _flagCopierLien = true;

                _videoMobile.UtilisateurId = _utilisateurMobile.UtilisateurId;
                //envoi de la video dans la cas ou le comptage des videos fils n'a pas été fait 
                if (ContextMetier.NombreVideosEnvoyees < ContextMetier.NombreDeVideosEnregistrables && _videoMobile.EtatVideo != EnumRetourEnvoiVideo.EnvoiTermine)
                {
                    //Verification Connexion avant Upload
                    if (Outils.InternetEstDispo(this.Activity.BaseContext))
                        await EnvoyerVideo();
                    else
                        ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET, true);
                }

                //génération du lien; only a sent video has one
                if (_videoMobile.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine)
                    Partage();
                // Cleared here so a later click on Partager does not copy the link again instead
                // of sharing.
                _flagCopierLien = false;

            }
            else
                AuthentificateUser();
        }

        /// <summary>
        /// On switch vers l'application de copie de lien ( mode texto en fait ) 
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void _BtnSms_Click(object __sender, EventArgs __e)
        {
            // Share buttons only toggle a flag and their icon. Nothing is sent until Partager is
            // pressed.
            _flagEnvoiSms = !_flagEnvoiSms;
            ChangeBtnState();
        }

        /// <summary>
        /// Change l'état des boutons
        /// </summary>
        private void ChangeBtnState()
        {
            // Each icon mirrors its flag, so this must be called after any flag change to keep the
            // row in sync.
            if (_flagEnvoiFacebook)
                _btnFacebook.SetImageResource(Resource.Drawable.IconeFBOn);
            else
                _btnFacebook.SetImageResource(Resource.Drawable.IconeFBOff);

            if (_flagEnvoiMail)
                _btnMail.SetImageResource(Resource.Drawable.IconeMailOn);
            else
                _btnMail.SetImageResource(Resource.Drawable.IconeMailOff);


            if (_flagEnvoiPeNet)
                _btnPeNet.SetImageResource(Resource.Drawable.btnPeNetOn);
            else
                _btnPeNet.SetImageResource(Resource.Drawable.btnPeNetOff);


            if (_flagEnvoiSms)
                _btnSms.SetImageResource(Resource.Drawable.IconeSmsOn);
            else
                _btnSms.SetImageResource(Resource.Drawable.IconeSmsOff);

            if (_flagEnvoiTwitter)
                _btnTwitter.SetImageResource(Resource.Drawable.IconeTwitterOn);
            else
                _btnTwitter.SetImageResource(Resource.Drawable.IconeTwitterOff);

            if (_flagEnvoiPartageGlobal)
                _btnPartageGlobal.SetImageResource(Resource.Drawable.IconePartageGenerique);
            else
                _btnPartageGlobal.SetImageResource(Resource.Drawable.IconePartageGeneriqueOff);
        }

        /// <summary>
        /// commande click sur le bouton email 
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void _BtnMail_Click(object __sender, EventArgs __e)
        {
            _flagEnvoiMail = !_flagEnvoiMail;
            ChangeBtnState();
        }

        /// <summary>
        /// commande click twitter 
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void _BtnTwitter_Click(object __sender, EventArgs __e)
        {
            _flagEnvoiTwitter = !_flagEnvoiTwitter;
            ChangeBtnState();
        }

        /// <summary>
        /// commande click pitche net
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _btnPeNet_Click(object sender, EventArgs e)
        {
            _flagEnvoiPeNet = !_flagEnvoiPeNet;
            ChangeBtnState();
        }

        /// <summary>
        /// commande click envois facebook
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void _BtnFacebook_Click(object __sender, EventArgs __e)
        {
            _flagEnvoiFacebook = !_flagEnvoiFacebook;
            ChangeBtnState();
        }

        /// <summary>
        /// Envoi vers l'application de partage genrique
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void _BtnPartageGlobal_Click(object __sender, EventArgs __e)
        {
            _flagEnvoiPartageGlobal = !_flagEnvoiPartageGlobal;
            ChangeBtnState();
        }


        /// <summary>
        /// Partage dans la pressPapier
        /// </summary>
        /// <param name="__lien"></param>
        private void ShareOnClipBoard(string __lien)
        {
           
            global::Android.Content.ClipboardManager __clipboard = (global::Android.Content.ClipboardManager)Activity.GetSystemService(Context.ClipboardService);
            // "BeldeLio" is the clip label shown by the system. The clip text is the link.
            ClipData __clip = ClipData.NewPlainText("BeldeLio", __lien);

            __clipboard.PrimaryClip = __clip;

            //message d'info
            ShowAlert(StringsFr.LIEN_COPIER_PRESSE_PAPIER, false); // lancement de l'alert du lien 
        }

        /// <summary>
        /// Start partage sms via external app
        /// </summary>
        /// <param name="__lien"></param>
        private void ShareOnSms(string __lien)
        {
            // "smsto:" with no number lets the user choose the recipient in the messaging app.
            var uri = global::Android.Net.Uri.Parse("smsto:");

            var sendIntent = new Intent(Intent.ActionSendto, uri);
            sendIntent.PutExtra("sms_body", __lien); // sms body, optional.
            sendIntent.PutExtra("exit_on_sent", true);  // Optional, off by default. When on finish() gets called after sending. So the dialog is not on stack.
            StartActivityForResult(sendIntent, (int)TypeOfActivityResult.Sms);

        }

        /// <summary>
        /// Start partage mail via external app
        /// </summary>
        /// <param name="__lien"></param>
        private void ShareOnMailer(string __lien)
        {
            var email = new Intent(global::Android.Content.Intent.ActionSend);

            // The message/rfc822 type limits the chooser to mail apps. The recipient list is left
            // empty for the user to fill.
            email.SetType("message/rfc822");
            email.PutExtra(global::Android.Content.Intent.ExtraEmail, new[] { "" });
            email.PutExtra(global::Android.Content.Intent.ExtraText, __lien);
            
            // Without a mail app, StartActivityForResult throws ActivityNotFoundException, and an
            // alert is shown instead.
            try
            {
                StartActivityForResult(email, (int)TypeOfActivityResult.Mail);
            }
            catch (ActivityNotFoundException)
            {
                ShowAlert("There are no email clients installed.", true);
            }
        }

        /// <summary>
        /// Start partage via global sharing from external app
        /// </summary>
        /// <param name="__lien"></param>
        private void ShareOnPartageGlobal(string __lien)
        {
            var global = new Intent(global::Android.Content.Intent.ActionSend);

            global.SetType("text/plain");
            global.PutExtra(global::Android.Content.Intent.ExtraText, __lien);

            StartActivityForResult(global, (int)TypeOfActivityResult.PartageGlobal);
        }

        /// <summary>
        /// Partage facebook
        /// </summary>
        /// <param name="__lien"></param>
        private void ShareOnFacebook(string __lien)
        {
            var share = new Intent(global::Android.Content.Intent.ActionSend);
            share.SetType("text/plain");
            share.PutExtra(global::Android.Content.Intent.ExtraText, __lien);

            PackageManager pm = Activity.Window.DecorView.RootView.Context.PackageManager;
            // Lists every app that accepts a text/plain ACTION_SEND. The first entry matching
            // Facebook is then targeted directly, skipping the chooser.
            IList<ResolveInfo> resInfo = pm.QueryIntentActivities(share, 0);

            bool facebookStart = false;

            foreach (var info in resInfo)
            {
                if (info.ActivityInfo.Name.Contains("facebook") || info.ActivityInfo.PackageName.StartsWith("com.facebook.katana"))
                {
                    var activityInfo = info.ActivityInfo;
                    ComponentName name = new ComponentName(activityInfo.ApplicationInfo.PackageName, activityInfo.Name);

                    share.AddCategory(global::Android.Content.Intent.CategoryLauncher);
                    share.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);
                    // An explicit component sends the intent only to the chosen app.
                    share.SetComponent(name);

                    //flag confirmation de démarage
                    facebookStart = true;

                    //demarrage de l'application facebook 
                    StartActivityForResult(share, (int)TypeOfActivityResult.Facebook);

                    break;
                }
            }

            // If no match was found, nothing was started and no result will come back: the
            // Facebook flag is cleared, so the next Partager goes on with the other channels.
            if (!facebookStart)
            {
                _flagEnvoiFacebook = false;
                ChangeBtnState();
                ShowAlert(StringsFr.APPLICATION_FACEBOOK_NON_TROUVEE, true);
            }
        }

        /// <summary>
        /// Partage twitter
        /// </summary>
        /// <param name="__lien"></param>
        private void ShareOnTwitter(string __lien)
        {

            var share = new Intent(global::Android.Content.Intent.ActionSend);
            share.SetType("text/plain");
            share.PutExtra(global::Android.Content.Intent.ExtraText, __lien);

            PackageManager pm = Activity.Window.DecorView.RootView.Context.PackageManager;
            IList<ResolveInfo> resInfo = pm.QueryIntentActivities(share, 0);

            bool twitterStart = false;

            foreach (var info in resInfo)
            {
                // The package name is compared in lower case, so any package starting with
                // com.twitter is accepted.
                if (info.ActivityInfo.PackageName.ToLower().StartsWith("com.twitter"))
                {
                    var activityInfo = info.ActivityInfo;
                    ComponentName name = new ComponentName(activityInfo.ApplicationInfo.PackageName, activityInfo.Name);

                    share.AddCategory(global::Android.Content.Intent.CategoryLauncher);
                    share.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);
                    share.SetComponent(name);

                    //flag confirmation de démarage
                    twitterStart = true;

                    StartActivityForResult(share, (int)TypeOfActivityResult.Twitter);

                    break;
                }
            }

            // If no match was found, nothing was started: the Twitter flag is cleared as well.
            if (!twitterStart)
            {
                _flagEnvoiTwitter = false;
                ChangeBtnState();
                ShowAlert(StringsFr.APPLICATION_TWITTER_NON_TROUVEE, true);
            }


        }

        /// <summary>
        /// Ouverture url pitchnet 
        /// </summary>
        private void ShareOnPeNet()
        {
            var uri = global::Android.Net.Uri.Parse(CreationLienPeNet());

            var intentPeNet = new Intent(Intent.ActionView, uri);
            this.StartActivity(intentPeNet);
            // No result comes back from StartActivity: the flag is cleared here, so the next
            // Partager goes on with the other channels.
            _flagEnvoiPeNet = false;
            ChangeBtnState();
        }

        /// <summary>
        /// Cration du lien avec les paramètre pour l'alimentation du sujet (id video + email + nom + prenom )
        /// </summary>
        /// <returns></returns>
        private string CreationLienPeNet()
        {
            // construction du lien PitchNet
            string linkPeNet = ContextMetier.UrlLienPeNet + "?id=" + _videoMobile.UrlVimeo;

            IUtilisateurMetier utilisateurMetier = FactoryMetier.CreateUtilisateurMetier();
            UtilisateurMobile utilisateurMobile = utilisateurMetier.GetUtilisateurSeSouvenir();

            if (utilisateurMobile != null)
            {
                if (!string.IsNullOrWhiteSpace(utilisateurMobile.Email))
                    linkPeNet += "&email=" + WebUtility.UrlEncode(utilisateurMobile.Email);

                if (!string.IsNullOrWhiteSpace(utilisateurMobile.Nom))
                    linkPeNet += "&nom=" + WebUtility.UrlEncode(utilisateurMobile.Nom);

                if (!string.IsNullOrWhiteSpace(utilisateurMobile.Prenom))
                    linkPeNet += "&prenom=" + WebUtility.UrlEncode(utilisateurMobile.Prenom);
            }

            if (!string.IsNullOrWhiteSpace(_videoMobile.Commentaire))
                linkPeNet += "&commentaire=" + WebUtility.UrlEncode(_videoMobile.Commentaire);

            return linkPeNet;
        }


        /// <summary>
        /// Teste la conectyt  
        /// </summary>
        /// <returns></returns>
        private bool CheckConnexionUtilisateur()
        {
            bool userConnecte = false;

            //recuperation de l'utilisateur
            IUtilisateurMetier utilisateurMetier = FactoryMetier.CreateUtilisateurMetier();
            // The object created here is replaced at once. The value that counts is the one
            // returned by GetUtilisateurSeSouvenir, and null means no user is remembered.
            _utilisateurMobile = new UtilisateurMobile();
            _utilisateurMobile = utilisateurMetier.GetUtilisateurSeSouvenir();

            if (_utilisateurMobile != null)
            {
                userConnecte = true;
                // The id of the current user is made available to the rest of the application when
                // a user is found.
                ContextApplication.IdUtilisateurEnCours = _utilisateurMobile.UtilisateurId;
            }

            return userConnecte;
        }

        /// <summary>
        /// Envoi la video vers le serveur
        /// </summary>
        private Task EnvoyerVideo()
        {
            // initialisation des controls d'information de l'upload de la video
            _mProgressDialogDepartEtFin = new global::Android.App.ProgressDialog(Activity);
            _mProgressDialogDepartEtFin.SetMessage(StringsFr.ENVOI_VA_COMMENCER);
            _mProgressDialogDepartEtFin.SetProgressStyle(global::Android.App.ProgressDialogStyle.Spinner);
            _mProgressDialogDepartEtFin.Indeterminate = false;
            _mProgressDialogDepartEtFin.SetCanceledOnTouchOutside(false);
            _mProgressDialogDepartEtFin.SetCancelable(false);
            _mProgressDialogDepartEtFin.Show();

            _mProgressDialogProgress = new global::Android.App.ProgressDialog(Activity);
            _mProgressDialogProgress.SetMessage(StringsFr.ENVOI_EN_COURS);
            _mProgressDialogProgress.Indeterminate = false;
            _mProgressDialogProgress.SetProgressStyle(global::Android.App.ProgressDialogStyle.Horizontal);
            _mProgressDialogProgress.SetCanceledOnTouchOutside(false);
            _mProgressDialogProgress.SetCancelable(false);

            if (ContextMetier.NombreVideosEnvoyees < ContextMetier.NombreDeVideosEnregistrables)
            {
                //programmation event de reponse sur fin d'envoi de la video 
                Video.OnByteVideoEnvoye -= new System.EventHandler(Video_OnByteVideoEnvoye);
                Video.OnByteVideoEnvoye += new System.EventHandler(Video_OnByteVideoEnvoye);

                Video.OnVideoEnvoye -= new System.EventHandler(Video_OnVideoEnvoye);
                Video.OnVideoEnvoye += new System.EventHandler(Video_OnVideoEnvoye);

                using (Stream fileVideoInterne = File.OpenRead(ContextApplication.VideoMobile.UrlInterne))
                {
                    // This is the total used as Max for the horizontal progress bar. Progress
                    // events report a running byte count against it.
                    _nbrByteVideo = (int)fileVideoInterne.Length;
                }

                //lancement thread
                return Task.Run(() => { this.EnvoiVideoThread(); });
            }
            else
            {
                ShowAlert(string.Format(StringsFr.QUOTA_VIDEO_ENVOYEE_ATTEINT, ContextMetier.NombreDeVideosEnregistrables), true);
            }

            // The caller awaits this result.
            return null;
        }

        /// <summary>
        /// Evenementiel de fin d'envoi : permet la sauvegarde dans le controler de l'état
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void Video_OnVideoEnvoye(object __sender, System.EventArgs __e)
        {
            // The upload reports success through the sender as a boolean, not through the event
            // args.
            bool statutVideo = Convert.ToBoolean(__sender);

            if (statutVideo)
            {
                // on sauvegarde uniquement si ok
                using (IVideoMetier _videoMetier = FactoryMetier.CreateVideoMetier())
                {
                    _videoMetier.OnSaveVideoCompleted += new System.EventHandler(videoMetier_OnSaveVideoCompleted);
                    // The dialogs are closed only when the save finishes, in
                    // videoMetier_OnSaveVideoCompleted, so the spinner stays up until the saved
                    // video is read back.
                    _videoMetier.SaveVideo(Video.GetVideoInterne(ContextApplication.VideoMobile.ID));
                }

                // Once uploaded, the local path is cleared, so img_Click opens the web player on
                // UrlVimeo and not the local file.
                ContextApplication.AbsoluteStringUrlVideo = string.Empty;
            }
            else
            {
                Activity.RunOnUiThread(() => this.FermetureProgressDialogDepartEtFin());

                ShowAlert(StringsFr.ERREUR_DURANT_ENVOI, true);
            }

        }


        /// <summary>
        /// IvideoMetier Save Event reponse => envoi MAJ vers l'interface (thead ihm ) 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void videoMetier_OnSaveVideoCompleted(object sender, EventArgs e)
        {
            Activity.RunOnUiThread(() =>
            {
                // The video is read back after the save so that _videoMobile and the shared
                // context carry the state and UrlVimeo written by the upload.
                _videoMobile = ContextApplication.VideoMobile = Video.GetVideoInterne(ContextApplication.VideoMobile.ID);
                FermetureProgressDialogDepartEtFin();
            });
        }

        private void FermetureProgressDialogDepartEtFin()
        {
            // Both dialogs are closed, because a failure can happen before or after the switch to
            // the progress bar; each upload makes new ones.
            _mProgressDialogDepartEtFin.Dismiss();
            _mProgressDialogProgress.Dismiss();

            // These are reset so the next upload starts again with the spinner and switches to the
            // bar on its first byte event.
            _flagPremierByteEnvoye = true;
            _flagFinalisationEnvoi = false;
        }

        /// <summary>
        /// Thread ihm evenement du progress 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Video_OnByteVideoEnvoye(object sender, System.EventArgs e)
        {
            // Progress arrives on the upload thread, and the dialogs may only be changed on the UI
            // thread.
            Activity.RunOnUiThread(() => RetourOnByteVideoEnvoye(sender, e)); // compatible ios thread action mainThread 
        }

        /// <summary>
        /// IHM Event : affiche le pourcentage et notifie la fin de l'action
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void RetourOnByteVideoEnvoye(object __sender, System.EventArgs __e)
        {
            // The sender carries the number of bytes sent so far. It is not a delta.
            int byteVideoEnvoye = (int)__sender;

            // On the first progress event the start spinner is swapped for the horizontal bar. Max
            // is set before Show so the bar is scaled to the file size from the start. For a
            // 5,000,000 byte file, a sender of 2,500,000 shows half.
            if (_flagPremierByteEnvoye)
            {
                _mProgressDialogDepartEtFin.Hide();

                _mProgressDialogProgress.Max = _nbrByteVideo;
                _mProgressDialogProgress.Show();

                _flagPremierByteEnvoye = false;

            }

            _mProgressDialogProgress.Progress = byteVideoEnvoye;
        }

        /// <summary>
        /// Envoi la video vers le serveur via le réseau via thread indépendant 
        /// </summary>
        private void EnvoiVideoThread()
        {
            //code source envoyer
            Classes.Video.Envoyer(this.Activity.BaseContext, ContextApplication.VideoMobile, false);
        }

        /// <summary>
        /// Authentifie l'utilisateur sur l'application 
        /// </summary>
        private void AuthentificateUser()
        {
            DAlertDismiss DelOnAlert = null;

            // The handler removes itself before navigating, so dismissing a later alert does not
            // open the login page again.
            DelOnAlert = delegate { OnAlertDismiss -= DelOnAlert; NavigateForResult(typeof(ConnexionCompteFragment), (int)TypeOfActivityResult.ConnexionCompte); };

            OnAlertDismiss += DelOnAlert;

            // Navigation to the login page happens only after this alert is dismissed.
            ShowAlert(StringsFr.PAS_D_UTILISATEUR_PAGE_PITCH, true);
        }

        /// <summary>
        /// Sauvegarde la description de la vidéo passée en paramètre.
        /// </summary>
        private void SaveDescription()
        {
            using (IVideoMetier _videoMetier = FactoryMetier.CreateVideoMetier())
            {
                _videoMetier.ModificationVideo(_videoMobile);
            }
        }

        /// <summary>
        /// Active l'affichage clavier est les contrôles associés et force au caractère d'un le texte visible 
        /// </summary>
        /// <param name="__sender">Par défaut : sender</param>
        /// <param name="__e">Parm défaut : e</param>
        private void BtnCrayon_Click(object __sender, EventArgs __e)
        {
            // Toggles edit mode. A second tap drops the focus and hides the keyboard.
            if (_flagSaisieTxvDescriptionEnCours)
            {
                _flagSaisieTxvDescriptionEnCours = false;

                _txvDescription.ClearFocus();
                ((BeldeLioActivityBase)this.Activity).HideKeyboard();
            }
            else
            {
                _flagSaisieTxvDescriptionEnCours = true;

                _txvDescription.RequestFocus();
                ((BeldeLioActivityBase)this.Activity).ShowKeyboard();
            }
        }

        private void BtnCrayon_ClickPopup(object __sender, EventArgs __e)
        {
            global::Android.App.AlertDialog.Builder __builder = new global::Android.App.AlertDialog.Builder(this.Activity);
            LayoutInflater __inflater = this.Activity.LayoutInflater;

            View __view = __inflater.Inflate(Resource.Layout.Popup_Description, null);

             var tbdescriptionPopup = __view.FindViewById<global::Android.Widget.EditText>(Resource.Id.tbdescriptionPopup);
             var nbcharrestants = __view.FindViewById<global::Android.Widget.TextView>(Resource.Id.nbcharrestants);

            //Parametrage de la textEdit description
            tbdescriptionPopup.SetFilters(new IInputFilter[] { new global::Android.Text.InputFilterLengthFilter(ContextApplication.NombreCharacteresDescriptionPitch) });
            tbdescriptionPopup.Text = _videoMobile.Commentaire;

            nbcharrestants.Text = string.Format("{0}/{1}", tbdescriptionPopup.Text.Length, ContextApplication.NombreCharacteresDescriptionPitch);
            tbdescriptionPopup.TextChanged += delegate(object textsender, global::Android.Text.TextChangedEventArgs texte)
                {
                    nbcharrestants.Text = string.Format("{0}/{1}", tbdescriptionPopup.Text.Length, ContextApplication.NombreCharacteresDescriptionPitch);

                };

            __builder.SetView(__view);
            __builder.SetPositiveButton(StringsFr.SAUVEGARDER, delegate { OnModificationPopup(true, tbdescriptionPopup.Text); });
            __builder.SetNegativeButton(StringsFr.ANNULER, delegate { OnModificationPopup(false, tbdescriptionPopup.Text); });
            // With cancel disabled, the dialog can only be closed through Save or Cancel.
            __builder.SetCancelable(false);

            global::Android.App.AlertDialog dialog = __builder.Create();
            // StateVisible opens the keyboard as soon as the dialog is shown.
            dialog.Window.SetSoftInputMode(global::Android.Views.SoftInput.StateVisible);
            dialog.Show();

            tbdescriptionPopup.RequestFocus();
        }

        private void OnModificationPopup(bool saveDescription, string description)
        {
            // Cancel discards the edited text. Only Save changes the video, updates the screen and
            // writes to storage.
            if (saveDescription)
            {
                _videoMobile.Commentaire = description;
                _txvDescription.Text = _videoMobile.Commentaire;

                // mise à jour bdd sur l'évenement 
                SaveDescription();

                ((BeldeLioActivityBase)this.Activity).HideKeyboard();
            }
        }

        public override void OnDetach()
        {
            // Detaching the handlers lets the static events stop calling back into a fragment that
            // no longer has an Activity.
            Video.OnByteVideoEnvoye -= new System.EventHandler(Video_OnByteVideoEnvoye);
            Video.OnVideoEnvoye -= new System.EventHandler(Video_OnVideoEnvoye);

            base.OnDetach();
        }

        #endregion
    }
}
