/*
 * Shows a camera preview, and on a tap of the record button checks free storage, plays a numbered
 * countdown, then records a video with MediaRecorder while a one-second timer shows the seconds
 * left. The fields _decompteLance and _flagEnregistrementLance hold the phase (idle, counting
 * down, recording) and decide what the same button does. OnResume rebuilds the preview, opens the
 * camera and starts the preview in that order, and OnPause releases the camera. Stopping a
 * recording releases the recorder and camera and navigates to VisualisationFragment.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Hardware;
using System.IO;
using Android.Util;
using Android.Media;
using System.Threading;
using Android.Content;
using BeldeLio.Android.UI.Classes;
using AndroidBaseClass;
using BeldeLio.Core.Traductions;
using System.Diagnostics;

namespace BeldeLio.Android.UI.Fragments
{
	  public class CameraFragment : BaseFragment
	  {
		  #region Variables et Propriétés

		  /// <summary>
		  /// The setter sets the activity's FlagMenuUtilisable to true whether recording starts or
		  /// stops; the getter only reads the field.
		  /// </summary>
		  bool FlagEnregistrementLance
		  {
			  get { return _flagEnregistrementLance; }
			  set { _flagEnregistrementLance = value; ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = true; }
		  }

		  FrameLayout _frameLayoutCentral;
		  FrameLayout _frameLayoutPreview;
		  LinearLayout _linearLayoutHaut;
		  LinearLayout _linearLayoutBas;
		  ImageView _imageChiffreImpair;
		  ImageView _imageChiffrePair;
		  TextView _lblDecompteTemps;
		  ImageButton _btnRecStop;

		  Preview _previewCameraAppli;

		  Camera _cameraAppli;
		  MediaRecorder _mediaRecorder;

		  int _numberOfCameras;
		  int _cameraCurrentlyLocked;
		  int _defaultCameraId;
		  /// <summary>
		  /// Counts down to 0 during the countdown phase and is reset to its start value whenever a
		  /// take is cancelled or fails to start.
		  /// </summary>
		  int _chiffreDecompte = ContextApplication.TempsDecompteEnregistrement;
		  /// <summary>
		  /// Seconds left in the current take; timer_Elapsed lowers it by one each tick and
		  /// ArretEnregistrement puts it back to the maximum.
		  /// </summary>
		  int _tempsEcoule = ContextApplication.TempsMaximumEnregistrement;

		  bool _flagEnregistrementLance = false;
		  bool _decompteLance = false;

		  System.Timers.Timer _timerTempsEcoule;
		  #endregion

		  public CameraFragment()
		  {
			// The fragment is not kept across activity recreation, so camera and recorder fields
			// start empty each time.
			RetainInstance = false;
		}

		  #region Méthodes

		  public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		  {
			  View view = inflater.Inflate(Resource.Layout.Camera, null);

			  Initialisation(view);

			  return view;
		  }

		  /// <summary>
		  /// Méthode permettant d'activer le preview de la camera
		  /// </summary>
		  void StartPreviewCamera()
		  {
			  //on ne crée pas de nouvelle Camera, sinon nous aurions un problème avec le zoom par rapport à l'image du Preview.
			  if (_cameraAppli != null)
			  {
				  // When OnResume has just opened the camera, this hands it to the preview before
				  // the preview is started.
				  _previewCameraAppli.PreviewCamera = _cameraAppli;
			  }

			  if (_previewCameraAppli.PreviewCamera != null)
			  {
				  // The parameters are read and written back unchanged before the preview starts.
				  Camera.Parameters pa = _cameraAppli.GetParameters();

				  _cameraAppli.SetParameters(pa);

				  _previewCameraAppli.PreviewCamera.StartPreview();
			  }
		  }

		  /// <summary>
		  /// Méthode permettant d'initialiser le preview et de l'ajouter au controle FrameLayout qui le contiendra
		  /// </summary>
		  void InitialsationPreview()
		  {
			  // Removing before adding keeps a single subscription when OnResume runs more than
			  // once.
			  _previewCameraAppli.OnSizeModified -= new EventHandler(_preview_OnSizeModified);
			  _previewCameraAppli.OnSizeModified += new EventHandler(_preview_OnSizeModified);

			  _previewCameraAppli.PreviewCamera = _cameraAppli;

			  // Clears the container first so the preview view is added only once.
			  _frameLayoutPreview.RemoveAllViews();
			  _frameLayoutPreview.AddView(_previewCameraAppli);
		  }

		  void Initialisation(View __view)
		  {
			  // Records this fragment as the screen to show.
			  BeldeLio.Android.UI.Classes.ContextApplication.FragmentAAfficher = typeof(CameraFragment);

			  _frameLayoutCentral = __view.FindViewById<FrameLayout>(Resource.Id.frameLayoutCentral);
			  _frameLayoutPreview = __view.FindViewById<FrameLayout>(Resource.Id.framePreviewCamera);
			  _linearLayoutHaut = __view.FindViewById<LinearLayout>(Resource.Id.linearLayoutHaut);
			  _linearLayoutBas = __view.FindViewById<LinearLayout>(Resource.Id.linearLayoutbas);

			  _imageChiffreImpair = __view.FindViewById<ImageView>(Resource.Id.imageViewChiffreImpair);
			  _imageChiffrePair = __view.FindViewById<ImageView>(Resource.Id.imageViewChiffrePair);

			  _lblDecompteTemps = __view.FindViewById<TextView>(Resource.Id.lblDecompteTemps);

			  _btnRecStop = __view.FindViewById<ImageButton>(Resource.Id.btnRecStop);

			  RedimensionnementControl();

			  RedimensionnementTexte();

			  AbonnementEvenements();

			  // Only the Preview object is created here; it gets its camera and container in
			  // OnResume through InitialsationPreview.
			  _previewCameraAppli = new Preview(__view.Context);
		  }

		  private void RedimensionnementControl()
		  {
			  Redimensionnement.Control(_linearLayoutHaut,
				 ConstanteNouveauPitch.RAPPORT_LARGEUR_ECRAN_LARGEUR_BANDEAU_LAYOUT_BOUTON_HAUT,
				 ConstanteNouveauPitch.RAPPORT_LARGEUR_HAUTEUR_LAYOUT_BOUTON_HAUT);

			  Redimensionnement.Control(_linearLayoutBas,
				ConstanteNouveauPitch.RAPPORT_LARGEUR_ECRAN_LARGEUR_BANDEAU_LAYOUT_BOUTON_BAS,
				ConstanteNouveauPitch.RAPPORT_LARGEUR_HAUTEUR_LAYOUT_BOUTON_BAS);

			  Redimensionnement.Control(_imageChiffreImpair,
				ConstanteNouveauPitch.RAPPORT_LARGEUR_ECRAN_LARGEUR_IMAGE_DECOMPTE,
				ConstanteNouveauPitch.RAPPORT_LARGEUR_HAUTEUR_IMAGE_DECOMPTE);

			  Redimensionnement.Control(_imageChiffrePair,
				ConstanteNouveauPitch.RAPPORT_LARGEUR_ECRAN_LARGEUR_IMAGE_DECOMPTE,
				ConstanteNouveauPitch.RAPPORT_LARGEUR_HAUTEUR_IMAGE_DECOMPTE);
		  }

		  private void RedimensionnementTexte()
		  {
			  Redimensionnement.Texte(_lblDecompteTemps, ConstanteTaillePolice.TEXTE_DECOMPTE);
		  }

		  private void AbonnementEvenements()
		  {
			  _btnRecStop.Click += new EventHandler(_btnRecStop_Click);
		  }

		  /// <summary>
		  /// Méthode permettant d'initialiser les caméras et la webcam
		  /// </summary>
		  void InitialisationCamera()
		  {
			  //Récupération du nombre de caméra
			  _numberOfCameras = Camera.NumberOfCameras;
			  Camera.CameraInfo cameraInfo = new Camera.CameraInfo();

			  // Keeps the last front-facing index; with no front camera _defaultCameraId stays 0,
			  // so camera 0 is opened.
			  for (int i = 0; i < _numberOfCameras; i++)
			  {
				  Camera.GetCameraInfo(i, cameraInfo);

				  if (cameraInfo.Facing == CameraFacing.Front)
				  {
					  _defaultCameraId = i;
				  }
			  }

			  // OnPause sets _cameraAppli to null, so a resume reopens the camera here while an
			  // already open one is reused.
			  if (_cameraAppli == null)
			  {
				  try
				  {
					  _cameraAppli = Camera.Open(_defaultCameraId);
				  }
				  catch (Exception ex)
				  {
					  throw ex;
				  }
			  }

			  Camera.Parameters parameters = _cameraAppli.GetParameters();

			  parameters.PictureFormat = global::Android.Graphics.ImageFormatType.Jpeg;

			  _cameraAppli.SetParameters(parameters);
			  _cameraAppli.SetDisplayOrientation(90); // Pour l'orientation
			  // InitialisationMediaRecorder reads this id to pick the CamcorderProfile for the
			  // same camera.
			  _cameraCurrentlyLocked = _defaultCameraId;
		  }

		  void InfoMediaRecorderEvent(object sender, MediaRecorder.InfoEventArgs e)
		  {
			  // The recorder's own 42000 ms limit can end the take before the one-second timer
			  // reaches zero; a running recording then ends as with the stop button.
			  if (e.What == MediaRecorderInfo.MaxDurationReached && _flagEnregistrementLance)
			  {
				  ArretEnregistrement();
			  }
		  }

		  void releaseMediaRecorder()
		  {
			  if (_mediaRecorder != null)
			  {
				  // Reset then Release frees the native recorder; setting the field to null makes
				  // a second call do nothing.
				  _mediaRecorder.Reset();
				  _mediaRecorder.Release();
				  _mediaRecorder = null;

				  // Gives the camera back to the app after InitialisationMediaRecorder unlocked it
				  // for the recorder.
				  _cameraAppli.Lock();
			  }
		  }

		  #region Handlers

		  void _preview_OnSizeModified(object sender, EventArgs e)
		  {
			  // A zero width or height means the preview has no size yet, so the layout is left as
			  // it is.
			  if (_previewCameraAppli.WidthModify != 0 && _previewCameraAppli.HeightModify != 0)
			  {
				  ViewGroup.LayoutParams paramsBackgound = _frameLayoutCentral.LayoutParameters;
				  paramsBackgound.Width = _previewCameraAppli.WidthModify;
				  paramsBackgound.Height = _previewCameraAppli.HeightModify;

				  Redimensionnement.ControlVideo(_linearLayoutBas, _previewCameraAppli.WidthModify);
				  Redimensionnement.ControlVideo(_linearLayoutHaut, _previewCameraAppli.WidthModify);
			  }
		  }

		  void _btnRecStop_Click(object sender, EventArgs e)
		  {
			  //on vérifie que l'enregistrement de Vidéo n'ai pas déja commencé et que le décompte n'est pas lance
			  if (!_decompteLance && !FlagEnregistrementLance)
			  {
				  // On vérifie si l'espace disque est suffisant avant d'enregistrer, sinon on stop
				  Java.IO.File stat = new Java.IO.File(global::Android.OS.Environment.ExternalStorageDirectory.AbsoluteFile.ToString());
				  // FreeSpace is in bytes, and integer division gives whole MiB; 31,457,281 bytes
				  // gives 30, which is not above 30, so the alert is shown.
				  if (stat.FreeSpace / 1024 / 1024 > 30)
				  {
					  LancementPhaseEnregistrement();
				  }
				  else
				  {
					  AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
					  alert.SetMessage(StringsFr.PAS_ASSEZ_PLACE_SUR_DISQUE);
					  alert.SetPositiveButton(StringsFr.OK, (senderAlert, args) => { return; });
					  alert.SetCancelable(true);
					  alert.Show();
				  }
			  }
			  else
			  {
				  // A tap during the countdown or the recording stops it; ArretEnregistrement
				  // handles both phases.
				  ArretEnregistrement();
			  }
		  }

		  #endregion
		  #region Lancement et gestion boucle enregistrement

		  void LancementPhaseEnregistrement()
		  {
			  _btnRecStop.SetImageResource(Resource.Drawable.btn_stop_video);
			  // Home is disabled while the countdown or recording runs and is enabled again in
			  // ArretEnregistrement.
			  Activity.ActionBar.SetHomeButtonEnabled(false);

			  if (!_decompteLance)
			  {
				  // Starts the first step only; each later step is chained from
				  // alphaAnimation_AnimationEnd.
				  LancementAnimationDecompte();
			  }
		  }

		  void LancementAnimationDecompte()
		  {
			  _decompteLance = true;

			  global::Android.Views.Animations.AlphaAnimation animationAlpha = new global::Android.Views.Animations.AlphaAnimation(0, 1);
			  animationAlpha.AnimationEnd += new EventHandler<global::Android.Views.Animations.Animation.AnimationEndEventArgs>(alphaAnimation_AnimationEnd);
			  animationAlpha.Duration = 1000;

			  // With a start of 3: 3 is odd and shows chiffre_3 on the odd image, 2 shows
			  // chiffre_2 on the even image, 1 shows chiffre_1, and the counter ends at 0.
			  if ((_chiffreDecompte % 2) != 0)
			  {
				  if (_chiffreDecompte == 3)
				  {
					  _imageChiffreImpair.SetImageResource(Resource.Drawable.chiffre_3);
				  }
				  else
				  {
					  _imageChiffreImpair.SetImageResource(Resource.Drawable.chiffre_1);
				  }

				  _imageChiffreImpair.Visibility = ViewStates.Visible;
				  _imageChiffreImpair.StartAnimation(animationAlpha);
				  _imageChiffrePair.Visibility = ViewStates.Invisible;
			  }
			  else
			  {
				  _imageChiffrePair.SetImageResource(Resource.Drawable.chiffre_2);

				  _imageChiffrePair.Visibility = ViewStates.Visible;
				  _imageChiffrePair.StartAnimation(animationAlpha);
				  _imageChiffreImpair.Visibility = ViewStates.Invisible;
			  }

			  // The counter is lowered after the image is chosen, so the animation end handler
			  // sees the remaining steps.
			  _chiffreDecompte--;
		  }

		  void alphaAnimation_AnimationEnd(object sender, global::Android.Views.Animations.Animation.AnimationEndEventArgs e)
		  {
			  if (_decompteLance)
			  {
				  // Each one-second fade ends here; while steps remain the next one starts, and at
				  // 0 recording begins.
				  if (_chiffreDecompte > 0)
				  {
					  LancementAnimationDecompte();
				  }
				  else
				  {
					  _decompteLance = false;
					  _imageChiffreImpair.Visibility = ViewStates.Invisible;
					  Enregistrement();

					  ((global::Android.Views.Animations.AlphaAnimation)sender).AnimationEnd -= new EventHandler<global::Android.Views.Animations.Animation.AnimationEndEventArgs>(alphaAnimation_AnimationEnd);
				  }
			  }
			  else
			  {
				  // Reached when ArretEnregistrement cancelled the countdown and disabled the
				  // button; the running animation's end re-enables it with the record image.
				  _btnRecStop.Enabled = true;
				  _btnRecStop.SetImageResource(Resource.Drawable.btn_rec_video);
			  }
		  }

		  private void FormatageTemspEcoule(int __secondesAFormater)
		  {
			  Activity.RunOnUiThread(() =>
			  {
				  // Shows the seconds left as "- 42" for 42; it runs on the UI thread because the
				  // timer calls in from a pool thread.
				  _lblDecompteTemps.Text = "- " + __secondesAFormater.ToString();
			  });
		  }

		  #endregion
		  #region Enregistrement video

		  void Enregistrement()
		  {

			  if (InitialisationMediaRecorder())
			  {
				  _mediaRecorder.Start();

				  // Must be set before LancementTimer, which does nothing unless
				  // _flagEnregistrementLance is true.
				  FlagEnregistrementLance = true;

				  LancementTimer(ContextApplication.TempsMaximumEnregistrement);
			  }
			  else
			  {
				  releaseMediaRecorder();

				  // The next take counts down from 3 again.
				  _chiffreDecompte = ContextApplication.TempsDecompteEnregistrement;
				  _btnRecStop.Enabled = true;
				  _btnRecStop.SetImageResource(Resource.Drawable.btn_rec_video);
			  }
		  }

		  /// <summary>
		  /// Méthode permettant d'initialiser le MediaRecorder
		  /// </summary>
		  /// <returns>TRUE : Pas d'anomalie, FALSE : une anomalie a été rencontrée</returns>
		  private bool InitialisationMediaRecorder()
		  {
			  // Android needs this order: unlock the camera, attach it, set the audio and video
			  // sources, then the profile, output file and Prepare.
			  _mediaRecorder = new MediaRecorder();

			  _cameraAppli.Unlock();
			  _mediaRecorder.SetCamera(_cameraAppli);
			  _mediaRecorder.SetAudioSource(AudioSource.Camcorder);
			  _mediaRecorder.SetVideoSource(VideoSource.Camera);

			  CamcorderProfile profile;

			  try
			  {
				  // 480p from the camera in use is tried first, and 720p is used if that profile
				  // cannot be obtained or applied.
				  profile = CamcorderProfile.Get(_cameraCurrentlyLocked, CamcorderQuality.Q480p); // Type de fichier
				  _mediaRecorder.SetProfile(profile);
			  }
			  catch (System.Exception)
			  {
				  CamcorderProfile basicProfile = CamcorderProfile.Get(_cameraCurrentlyLocked, CamcorderQuality.Q720p);
				  _mediaRecorder.SetProfile(basicProfile);
			  }

			  // Débit d'encodage vidéo en bits par seconde
			  _mediaRecorder.SetVideoEncodingBitRate(3000000);
			  // The maximum is given in seconds, so multiplying by 1000 gives the milliseconds
			  // MediaRecorder expects.
			  _mediaRecorder.SetMaxDuration(ContextApplication.TempsMaximumEnregistrement * 1000); // Temps en Millisecondes
			  _mediaRecorder.Info += new EventHandler<MediaRecorder.InfoEventArgs>(InfoMediaRecorderEvent);

			  // Names are built as IdUt_, the user id, the first 8 characters of a new GUID and
			  // the long time string, with colons replaced by underscores so they are valid in a
			  // file name.
			  ContextApplication.AbsoluteStringUrlElementsLocaux = ContextApplication.UrlDossierSauvegardeVideo + ("IdUt_" + ContextApplication.IdUtilisateurEnCours + "_" + System.Guid.NewGuid().ToString().Substring(0, 8) + "_" + System.DateTime.Now.ToLongTimeString()).Replace(":", "_");
			  ContextApplication.AbsoluteStringUrlVideo = ContextApplication.AbsoluteStringUrlElementsLocaux + ContextApplication.ExtensionTypeVideo;

			  // The result of GetOutputMediaFilePath replaces the path built just above, and the
			  // video file name is that path plus ExtensionTypeVideo.
			  ContextApplication.AbsoluteStringUrlElementsLocaux = GetOutputMediaFilePath();
			  ContextApplication.AbsoluteStringUrlVideo = ContextApplication.AbsoluteStringUrlElementsLocaux + ContextApplication.ExtensionTypeVideo;

			  _mediaRecorder.SetOutputFile(ContextApplication.AbsoluteStringUrlVideo);

			  _mediaRecorder.SetOrientationHint(270); // Pour régler l'orientation à 270 degré

			  try
			  {
				  // When Prepare fails, the recorder is released, the camera locked again, and
				  // false sends Enregistrement to its failure branch.
				  _mediaRecorder.Prepare();
				  return true;
			  }
			  catch (Java.Lang.IllegalStateException)
			  {
				  releaseMediaRecorder();
			  }
			  catch (Java.IO.IOException)
			  {
				  releaseMediaRecorder();
			  }
			  return false;
		  }

		  static string GetOutputMediaFilePath()
		  {
			  Java.IO.File mediaStorageDir = new Java.IO.File(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, ContextApplication.NomDossierApplication);

			  // Returns null when the folder neither exists nor can be created.
			  if (!mediaStorageDir.Exists() && !mediaStorageDir.Mkdirs())
			  {
				  return null;
			  }

			  // Also updates the shared save folder that Video uses when saving and listing
			  // videos.
			  ContextApplication.UrlDossierSauvegardeVideo = mediaStorageDir.AbsolutePath;

			  // Dossier pour les fichiers de la vidéo
			  string monCheminElementsLocaux = Path.Combine(ContextApplication.UrlDossierSauvegardeVideo, ("IdUt_" + ContextApplication.IdUtilisateurEnCours + "_" + System.Guid.NewGuid().ToString().Substring(0, 8) + "_" + System.DateTime.Now.ToLongTimeString()).Replace(":", "_"));

			  return monCheminElementsLocaux;
		  }

		  /// <summary>
		  /// Méthode permettant de lancer le décompte du temps d'enregistrement d'une vidéo
		  /// </summary>
		  /// <param name="__tempsAEcouler">Temps à écouler pour cette levée</param>
		  private void LancementTimer(int __tempsAEcouler)
		  {
			  if (_flagEnregistrementLance)
			  {
				  if (_timerTempsEcoule == null)
				  {
					  // The one-second timer is created once and reused for every tick and later
					  // takes.
					  _timerTempsEcoule = new System.Timers.Timer(1000);
				  }

				  // With 3 seconds left the label shows "- 3", then "- 2", then "- 1", and the
				  // tick that brings the count to 0 stops the take.
				  if (__tempsAEcouler > 0)
				  {
					  FormatageTemspEcoule(__tempsAEcouler);

					  // Removing before adding keeps exactly one Elapsed handler on the reused
					  // timer.
					  _timerTempsEcoule.Elapsed -= new System.Timers.ElapsedEventHandler(timer_Elapsed);
					  _timerTempsEcoule.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
					  _timerTempsEcoule.Start();
				  }
				  else
				  {
					  // The timer ticks on a pool thread; the take ends on the UI thread, as a tap on
					  // stop does.
					  Activity.RunOnUiThread(ArretEnregistrement);
				  }
			  }
		  }

		  void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		  {
			  // The handler unsubscribes and LancementTimer subscribes it again, so each tick runs
			  // once through that path.
			  _timerTempsEcoule.Elapsed -= new System.Timers.ElapsedEventHandler(timer_Elapsed);
			  _tempsEcoule--;

			  LancementTimer(_tempsEcoule);
		  }

		  #endregion
		  #region Arret enregistrement / passage ecran visualisation

		  void ArretEnregistrement()
		  {
			  // ActionBar changes go through the UI thread because this method can also be reached
			  // from the recorder's Info event.
			  Activity.RunOnUiThread(() =>
			  {
				  Activity.ActionBar.SetHomeButtonEnabled(true);
			  });

			  // Cancelling the countdown resets the counter and hides both digits; the button
			  // stays disabled until the fade in progress ends.
			  if (_decompteLance)
			  {
				  _decompteLance = false;
				  _chiffreDecompte = ContextApplication.TempsDecompteEnregistrement;
				  _imageChiffreImpair.Visibility = ViewStates.Invisible;
				  _imageChiffrePair.Visibility = ViewStates.Invisible;
				  _btnRecStop.Enabled = false;
			  }
			  else if (_flagEnregistrementLance)
			  {
				  // Stop is called before the recorder is released so the file is finalised, then
				  // the camera is freed before navigating away.
				  _mediaRecorder.Stop();

				  releaseMediaRecorder();
				  _cameraAppli.Lock();
				  StopPreviewAndFreeCamera();

				  FlagEnregistrementLance = false;

				  // Resets the remaining time and label so the next take starts from the full
				  // duration.
				  _tempsEcoule = ContextApplication.TempsMaximumEnregistrement;
				  FormatageTemspEcoule(ContextApplication.TempsMaximumEnregistrement);

				  AffichageFenetreVisualisation();
			  }
		  }

		  void AffichageFenetreVisualisation()
		  {
			  ((BeldeLioActivityBase)Activity).Navigate(typeof(VisualisationFragment));
		  }

		  #endregion

		  /// <summary>
		  /// Méthode utilisée pour la gestion du Resume du fragment. Méthode de type Polymorphisme
		  /// </summary>
		  public override void OnResume()
		  {
			  base.OnResume();

			  //on recrée le FrameLayout contenant le Preview
			  InitialsationPreview();
			  // Runs after InitialsationPreview so the camera opened here can then be given to the
			  // preview in StartPreviewCamera.
			  InitialisationCamera();

			  StartPreviewCamera();
		  }

		  /// <summary>
		  /// Méthode utilisée pour la gestion de la Destruction du fragment. Méthode de type Polymorphisme
		  /// </summary>
		  public override void OnDestroy()
		  {
			  base.OnDestroy();
		  }

		  /// <summary>
		  /// Méthode utilisée pour la gestion de la mise en Pause du fragment. Méthode de type Polymorphisme
		  /// </summary>
		  public override void OnPause()
		  {
			  base.OnPause();

			  // Frees the camera so other apps can use it while paused; OnResume reopens it.
			  StopPreviewAndFreeCamera();
		  }

		  public void StopPreviewAndFreeCamera()
		  {
			  if (_cameraAppli != null)
			  {
				  //StopPreview used when preview Surface is being destroyed and preview 
				  // must be stopped on same thread.
				  _cameraAppli.StopPreview();
				  // Clears the preview's camera before release so it holds no released camera.
				  _previewCameraAppli.PreviewCamera = null;

				  _cameraAppli.Release();
				  _cameraAppli = null;
			  }
		  }

		  public override void OnDetach()
		  {
			  base.OnDetach();

			  // Removes the handlers added in InitialsationPreview and AbonnementEvenements.
			  _previewCameraAppli.OnSizeModified -= _preview_OnSizeModified;
			  _btnRecStop.Click -= _btnRecStop_Click;
		  }
	  }

		#endregion
}
