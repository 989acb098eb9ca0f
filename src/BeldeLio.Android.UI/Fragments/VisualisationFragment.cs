/*
 * Plays back a video and lets the user send it, record it again or discard it. OnCreateView picks
 * the mode from CallingActivity. If the activity was started for a result, the screen is a viewer:
 * send and redo are hidden and home returns Result.Ok. Otherwise it follows a recording.
 * ChargementPlayer plays the local file named by ContextApplication.AbsoluteStringUrlVideo; when
 * that is empty, it opens the shared VideoMobile's web address in another app. Sending captures a
 * frame, saves the video and moves to MonPitchFragment. Redo deletes the file and returns to
 * CameraFragment, and discarding through menu or back asks for confirmation first. OnDestroy
 * restarts a paused upload thread, deletes a discarded unsaved file, unsubscribes and releases the
 * views.
 */
using System;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.IO;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Core.Traductions;
using AndroidBaseClass;
using BeldeLio.Core.Videos;
using BeldeLio.iOS.Metier.Classes;
using Android.Net;
using Android.Webkit;
using BeldeLio.Metier.Classes;
using BeldeLio.Metier.Utilisateurs;

namespace BeldeLio.Android.UI.Fragments
{
    public class VisualisationFragment : AndroidBaseClass.BaseFragment
    {
        /// <summary>
        /// Created by each TakePicture call and disposed in SuppressionObjetFenetre.
        /// </summary>
        private MediaMetadataRetriever _mediaMetadataRetriever;
        private FrameLayout _frameLayoutCentral;
        private VideoView _vidVisualisation;
        private LinearLayout _linearLayoutHaut;
        private LinearLayout _linearLayoutBas;
        private ImageButton _btnPlayStop;
        private ImageButton _btnEnvoyer;
        private ImageButton _btnRefaire;
        /// <summary>
        /// Hidden when a local video plays; otherwise its visibility is left as the layout sets it.
        /// </summary>
        private WebView _webView;

        /// <summary>
        /// A new builder is made for each confirmation dialog, and choosing No drops it.
        /// </summary>
        private AlertDialog.Builder _alert;
        /// <summary>
        /// True while playing. ActionPlayStop toggles it, and so does the end of playback. It
        /// decides whether the button shows the play or the pause icon.
        /// </summary>
        private bool _lectureEnCours;

        /// <summary>
        /// Flag permettant de validé le fait que l'on vient d'enregistrer la vidéo
        /// </summary>
        private bool _flagUtilisationApresEnregistrement = true;

        /// <summary>
        /// The setter also sets the activity's FlagClickHomeRetourFenetrePrecedente to the opposite
        /// value, so it reaches Activity and must only be set while attached. After a recording
        /// that flag is false; in viewer mode it is true.
        /// </summary>
        public bool FlagUtilisationApresEnregistrement
        {
            get
            {
                return _flagUtilisationApresEnregistrement;
            }
            set
            {
                _flagUtilisationApresEnregistrement = value;
                ((BeldeLioActivityBase)Activity).FlagClickHomeRetourFenetrePrecedente = !value;
            }
        }

        /// <summary>
        /// Set only when deletion is confirmed. OnDestroy deletes the file only when this is true
        /// and _flagVideoSauvegarder is false.
        /// </summary>
        private bool _flagSupprimerVideo;
        /// <summary>
        /// Set once a send has saved the video, which keeps OnDestroy from deleting the file.
        /// </summary>
        private bool _flagVideoSauvegarder;

        public VisualisationFragment()
        {
            RetainInstance = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View __view = inflater.Inflate(Resource.Layout.Visualisation, null);

            // The mode must be set before Initialisation, because AbonnementEvenements reads the
            // field to hide buttons and to hook the home button.
            if ((Activity).CallingActivity != null)
            {
                FlagUtilisationApresEnregistrement = false;
            }
            else
            {
                FlagUtilisationApresEnregistrement = true;
            }            
            Initialisation(__view);
            ChargementPlayer();
            return __view;
        }

        private void ChargementPlayer()
        {
            global::Android.Net.Uri __uri;
            // A local path takes priority: the VideoView plays it and the WebView is hidden.
            if (!string.IsNullOrEmpty(ContextApplication.AbsoluteStringUrlVideo))
            {
                _vidVisualisation.Visibility = ViewStates.Visible;
                _webView.Visibility = ViewStates.Gone;
                __uri = global::Android.Net.Uri.Parse(ContextApplication.AbsoluteStringUrlVideo);

                _vidVisualisation.SetVideoURI(__uri);
                _vidVisualisation.RequestFocus();
                // Prepared sizes the frame and seeks to the start; Completion resets the play
                // state when playback ends.
                _vidVisualisation.Prepared += _vidVisualisation_Prepared;
                _vidVisualisation.Completion += _vidVisualisation_Completion;
            }
            else
            {
                VideoMobile __videoMobile = ContextApplication.VideoMobile;
                // With no local path, UrlVimeo is appended to ContextMetier.UrlPlayerVideo and
                // opened with an ACTION_VIEW intent in whichever app handles it; this screen plays
                // nothing itself. A blank UrlVimeo opens nothing.
                if (!string.IsNullOrWhiteSpace(__videoMobile.UrlVimeo))
                {
                    global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(ContextMetier.UrlPlayerVideo + __videoMobile.UrlVimeo);
                    Intent intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
            }
        }

        private void Initialisation(View __view)
        {
            // The menu stays disabled while this screen is shown, and each exit that navigates
            // enables it again. SelectionAlertBoutonSuppressionVideo compares the shared
            // FragmentAAfficher against this type to tell whether a menu entry has chosen another
            // page.
            ContextApplication.FragmentAAfficher = typeof(VisualisationFragment);
            ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = false;

            _frameLayoutCentral = __view.FindViewById<FrameLayout>(Resource.Id.FLVisualisation);
            _vidVisualisation = __view.FindViewById<VideoView>(Resource.Id.visualisationVideo);
            _webView = __view.FindViewById<WebView>(Resource.Id.webViewVisualisation);
            _linearLayoutHaut = __view.FindViewById<LinearLayout>(Resource.Id.LLHautVisualisation);
            _linearLayoutBas = __view.FindViewById<LinearLayout>(Resource.Id.LLBasVisualisation);
            _btnPlayStop = __view.FindViewById<ImageButton>(Resource.Id.btnPlayStopSon);
            _btnEnvoyer = __view.FindViewById<ImageButton>(Resource.Id.btnEnvoyerVideo);
            _btnRefaire = __view.FindViewById<ImageButton>(Resource.Id.btnRefaireVideo);

            RedimensionnementControl();
            AbonnementEvenements();
        }

        private void RedimensionnementControl()
        {
        }

        private void AbonnementEvenements()
        {
            _btnPlayStop.Click += _btnPlayStop_Click;
            _btnEnvoyer.Click += _btnEnvoyer_Click;
            _btnRefaire.Click += _btnRefaire_Click;
            ((BeldeLioActivityBase)Activity).OnClickMenu += VisualisationFragment_OnClickMenu;

            // In viewer mode redo and send are invisible but still take their place in the layout,
            // and home is routed to VisualisationFragment_OnClickHomeRetour. Back is hooked in
            // both modes and removed first, so it is never subscribed twice.
            if (!_flagUtilisationApresEnregistrement)
            {
                _btnRefaire.Visibility = ViewStates.Invisible;
                _btnEnvoyer.Visibility = ViewStates.Invisible;

                ((BeldeLioActivityBase)Activity).ActionBar.SetIcon(Resource.Drawable.logo_essai_ai_beldelio);

                ((BeldeLioActivityBase)Activity).OnClickHomeRetour -= new EventHandler(VisualisationFragment_OnClickHomeRetour);
                ((BeldeLioActivityBase)Activity).OnClickHomeRetour += new EventHandler(VisualisationFragment_OnClickHomeRetour);
            }

            ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(VisualisationFragment_OnClickBackButton);
            ((BeldeLioActivityBase)Activity).OnClickBackButton += new EventHandler(VisualisationFragment_OnClickBackButton);
        }

        private void _vidVisualisation_Prepared(object sender, EventArgs e)
        {
            // The frame's layout parameters take the video view's width and height so the frame
            // matches it. The seek below takes milliseconds, so 2 means the very start.
            ViewGroup.LayoutParams __layoutParamsFrameLayout = _frameLayoutCentral.LayoutParameters;
            ViewGroup.LayoutParams __layoutParamsVideo = _vidVisualisation.LayoutParameters;

            __layoutParamsFrameLayout.Width = __layoutParamsVideo.Width;
            __layoutParamsFrameLayout.Height = __layoutParamsVideo.Height;

            // Lors du lancement il affiche une video noire !
            _vidVisualisation.SeekTo(2);
        }

        private byte[] TakePicture(out int height, out int width)
        {
            // Reads from the local file path, so AbsoluteStringUrlVideo must be set.
            // GetFrameAtTime takes microseconds, so 2 is the first moment of the video.
            _mediaMetadataRetriever = new MediaMetadataRetriever();
            _mediaMetadataRetriever.SetDataSource(ContextApplication.AbsoluteStringUrlVideo);

            Bitmap imageBitmap = _mediaMetadataRetriever.GetFrameAtTime(2);
            // The capture path is the local elements path plus the image extension, so each
            // capture replaces the previous one.
            ContextApplication.AbsoluteStringUrlCaptureEcran = ContextApplication.AbsoluteStringUrlElementsLocaux + ContextApplication.ExtensionTypeImage;

            MemoryStream stream = new MemoryStream();
            // JPEG quality 25 on the 0 to 100 scale keeps the preview small. Height and width are
            // those of the full frame, since compressing does not resize it.
            imageBitmap.Compress(Bitmap.CompressFormat.Jpeg, 25, stream);
            height = imageBitmap.Height;
            width = imageBitmap.Width;

            byte[] bitmapData = stream.ToArray();
            // Any earlier capture is deleted so CreateNewFile starts from nothing. The same bytes
            // are written to disk and returned.
            if (System.IO.File.Exists(ContextApplication.AbsoluteStringUrlCaptureEcran))
            {
                System.IO.File.Delete(ContextApplication.AbsoluteStringUrlCaptureEcran);
            }

            Java.IO.File file = new Java.IO.File(ContextApplication.AbsoluteStringUrlCaptureEcran);
            file.CreateNewFile();

            FileOutputStream fos = new FileOutputStream(file);
            fos.Write(bitmapData);
            fos.Close();

            return bitmapData;
        }

        private void _vidVisualisation_Completion(object sender, EventArgs e)
        {
            // Lors du lancement il affiche une video noire !
            _vidVisualisation.SeekTo(2);
            // Playback has ended while the flag was true, so it becomes false and the icon goes
            // back to play. The seek above returns to the start for the next Start.
            _lectureEnCours = !_lectureEnCours;
            ChangementIconeBtnPlayStop();
        }

        private void _btnRefaire_Click(object sender, EventArgs e)
        {
            AffichageRefaireVideo();
        }

        /// <summary>
        /// Appui sur btn refaire lance une alerte de confirmation
        /// </summary>
        private void AffichageRefaireVideo()
        {
            // Not cancelable, so the dialog closes only through Yes or No.
            _alert = new AlertDialog.Builder(Activity);
            _alert.SetMessage(StringsFr.REFAIRE_VIDEO);
            _alert.SetPositiveButton(StringsFr.OUI, (senderAlert, args) =>
            {
                SelectionAlertBoutonRefaireVideo(true);
            });
            _alert.SetNegativeButton(StringsFr.NON, (senderAlert, args) =>
            {
                SelectionAlertBoutonRefaireVideo(false);
            });
            _alert.SetCancelable(false);

            _alert.Show();
        }

        private void SelectionAlertBoutonRefaireVideo(bool __flagOui)
        {
            if (__flagOui)
            {
                RefaireVideo();
            }
            else
            {
                // No only drops the builder; the recording is kept.
                _alert = null;
            }
        }

        private void RefaireVideo()
        {
            // The file is deleted before going back to the camera, and then any paused upload
            // thread is restarted.
            Video.SupprimerVideoLocal(ContextApplication.AbsoluteStringUrlVideo);
            AffichageFenetreEnregistrement();
            ResumeThreadsDEnvoi();
        }

        private void _btnEnvoyer_Click(object sender, EventArgs e)
        {
            int height;
            int width;
            // The preview frame and its size go into a new VideoMobile. The object returned by the
            // local save becomes the shared ContextApplication.VideoMobile.
            byte[] imageByte = TakePicture(out height, out width);
            VideoMobile __videoMobile = new VideoMobile() { ImagePreview = imageByte, Height = height, Width = width };
            __videoMobile = Video.SauvegardeCompleteLocalVideoMobile(__videoMobile);
            ContextApplication.VideoMobile = __videoMobile;
            // Marks the video as saved, so OnDestroy keeps the file.
            _flagVideoSauvegarder = true;
            AffichageFenetrePitch();    
        }

        private void _btnPlayStop_Click(object sender, EventArgs e)
        {
            ActionPlayStop();
        }

        private void ActionPlayStop()
        {
            // Pauses, or starts from the current position, then flips the flag. The icon always
            // shows the next action: pause while playing, play otherwise.
            if (_lectureEnCours)
            {
                _vidVisualisation.Pause();
            }
            else
            {
                _vidVisualisation.Start();
            }
            _lectureEnCours = !_lectureEnCours;
            ChangementIconeBtnPlayStop();
        }

        private void ChangementIconeBtnPlayStop()
        {
            if (_lectureEnCours)
            {
                _btnPlayStop.SetImageResource(Resource.Drawable.btn_pause);
            }
            else
            {
                _btnPlayStop.SetImageResource(Resource.Drawable.btn_play);
            }
        }

        /// <summary>
        /// Appui sur btn menu lance une alerte de confirmation
        /// </summary>
        void VisualisationFragment_OnClickMenu()
        {
            AffichageMessageSuppressionVideo();
        }

        private void AffichageMessageSuppressionVideo()
        {
            _alert = new AlertDialog.Builder(Activity);
            _alert.SetMessage(StringsFr.SUPPRESSION_VIDEO_SORTIE_FENETRE);
            _alert.SetPositiveButton(StringsFr.OUI, (senderAlert, args) =>
            {
                SelectionAlertBoutonSuppressionVideo(true);
            });
            _alert.SetNegativeButton(StringsFr.NON, (senderAlert, args) =>
            {
                SelectionAlertBoutonSuppressionVideo(false);
            });
            _alert.SetCancelable(false);

            _alert.Show();
        }

        /// <summary>
        /// Action lors de la confirmation de la suppression de la video en appui sur le menu
        /// </summary>
        /// <param name="__flagOui"></param>
        private void SelectionAlertBoutonSuppressionVideo(bool __flagOui)
        {
            // The recording is deleted as the screen closes. A menu entry has set FragmentAAfficher
            // to its page; back leaves it at this fragment's type (Initialisation), and goes to the
            // camera. The menu is enabled again.
            if (__flagOui)
            {
                _flagSupprimerVideo = true;
                ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = true;
                ((BeldeLioActivityBase)Activity).Navigate(ContextApplication.FragmentAAfficher == typeof(VisualisationFragment) ? typeof(CameraFragment) : ContextApplication.FragmentAAfficher);
            }
            else
            {
                _alert = null;
            }
        }

        /// <summary>
        /// Fermeture de la fenetre en appui sur le btn retour de l'appli
        /// </summary>
        void VisualisationFragment_OnClickHomeRetour(object sender, EventArgs e)
        {
            // Returns Result.Ok to the activity that started this one for a result, then closes
            // it.
            Activity.SetResult(Result.Ok);
            Activity.Finish();
        }

        /// <summary>
        /// Action lors de l'appui sur le btn back du téléphone
        /// </summary>
        void VisualisationFragment_OnClickBackButton(object sender, EventArgs e)
        {
            // After a recording, back asks before deleting. In viewer mode it unsubscribes,
            // enables the menu and calls Finish.
            if (_flagUtilisationApresEnregistrement)
            {
                AffichageMessageSuppressionVideo();
            }
            else
            {
                ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(VisualisationFragment_OnClickBackButton);
                ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = true;
                Finish();
            }
        }

        /// <summary>
        /// Initialisation disabled the menu, so each navigation away enables it first;
        /// AffichageFenetreEnregistrement does the same.
        /// </summary>
        private void AffichageFenetrePitch()
        {
            // Reset du flag pour le menu
            ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = true;
            ((BeldeLioActivityBase)Activity).Navigate(typeof(MonPitchFragment));
        }

        private void AffichageFenetreEnregistrement()
        {
            // Reset du flag pour le menu
            ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = true;
            ((BeldeLioActivityBase)Activity).Navigate(typeof(CameraFragment));
        }

        public override void OnDestroy()
        {
            // The order matters. The upload thread is resumed and the file may be deleted first.
            // Events are removed while the buttons are still referenced. Only then does
            // SuppressionObjetFenetre null them and end with base.Dispose().
            base.OnDestroy();
            ResumeThreadsDEnvoi();

            // Example: deletion confirmed without sending gives true and false, so the file is
            // deleted. After a send, _flagVideoSauvegarder is true and the file stays.
            if (_flagSupprimerVideo && !_flagVideoSauvegarder)
            {
                Video.SupprimerVideoLocal(ContextApplication.AbsoluteStringUrlVideo);
            }

            DesabonnementsEvenements();
            SuppressionObjetFenetre();
        }

        public void ResumeThreadsDEnvoi()
        {
            // Starts the thread only if one exists and is marked for restart, then clears the
            // mark. RefaireVideo followed by OnDestroy therefore starts it at most once, since
            // starting a Thread twice throws.
            if (Video.ThreadEnvoiVideos != null)
            {
                if (Video.FlagThreadEnvoiVideosARelancer)
                {
                    Video.ThreadEnvoiVideos.Start();
                    Video.FlagThreadEnvoiVideosARelancer = false;
                }
            }
        }

        /// <summary>
        /// Gestion du desabonnement des événements de ce fragment
        /// </summary>
        void DesabonnementsEvenements()
        {
            // Removes the handlers AbonnementEvenements added. Removing the home handler when it
            // was never added does nothing.
            _btnPlayStop.Click -= _btnPlayStop_Click;
            _btnEnvoyer.Click -= _btnEnvoyer_Click;
            _btnRefaire.Click -= _btnRefaire_Click;
            ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(VisualisationFragment_OnClickBackButton);
            ((BeldeLioActivityBase)Activity).OnClickMenu -= new BeldeLioActivityBase.DOnClickMenu(VisualisationFragment_OnClickMenu);
            ((BeldeLioActivityBase)Activity).OnClickHomeRetour -= new EventHandler(VisualisationFragment_OnClickHomeRetour);
        }

        /// <summary>
        /// Suppression des objets entrainés par l'utilisation de la fenetre
        /// </summary>
        private void SuppressionObjetFenetre()
        {
            // Disposes the frame reader and drops the view and dialog references before the final
            // base.Dispose().
            if (_mediaMetadataRetriever != null)
            {
                _mediaMetadataRetriever.Dispose();
                _mediaMetadataRetriever = null;
            }
            if (_frameLayoutCentral != null)
            {
                _frameLayoutCentral = null;
            }
            if (_linearLayoutHaut != null)
            {
                _linearLayoutHaut = null;
            }
            if (_linearLayoutBas != null)
            {
                _linearLayoutBas = null;
            }
            if (_btnPlayStop != null)
            {
                _btnPlayStop = null;
            }
            if (_btnEnvoyer != null)
            {
                _btnEnvoyer = null;
            }
            if (_btnRefaire != null)
            {
                _btnRefaire = null;
            }
            if (_alert != null)
            {
                _alert = null;
            }
            base.Dispose();
        }
    }
}
