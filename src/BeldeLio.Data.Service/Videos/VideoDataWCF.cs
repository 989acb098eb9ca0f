/*
 * Wraps four video calls of the shared SOAP client: fetching a user's videos, updating a video
 * count, saving a video and deleting a video. Each Async method swaps its completion handler onto
 * the client and starts the call with this instance as user state. The handler skips replies
 * tagged with another state and unpacks the result. It then raises the matching public event with
 * that result or an exception as sender, and detaches itself. The list call turns the returned
 * array into a List<Video>; the other three pass on a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BeldeLio.Data.Service.ServiceBeldeLioSOAP;
using BeldeLio.SrvMetier.Core.Videos;

namespace BeldeLio.Data.Service.Videos
{
    public class VideoDataWCF : IVideoDataWCF
    {
        public VideoDataWCF()
        {
            // Points the shared static client at the current open client, so building this wrapper
            // after CloseService brings back a working one.
            GestionCreationService.ServiceSoapMobile = GestionCreationService.Instance.CreateService();
        }

        #region GetVideos

        /// <summary>
        /// Raised with a List&lt;Video&gt;, null or an exception as sender.
        /// </summary>
        public event EventHandler OnGetVideosByUtilisateurIdCompleted;

        public void GetVideosByUtilisateurIdAsync(int __UtilisateurId)
        {
            // Detach-then-attach keeps a single subscription of this handler even when the method
            // is called again before a reply.
            GestionCreationService.ServiceSoapMobile.GetVideosByUtilisateurIdCompleted -= new EventHandler<GetVideosByUtilisateurIdCompletedEventArgs>(GetVideosByUtilisateurIdCompleted);
            GestionCreationService.ServiceSoapMobile.GetVideosByUtilisateurIdCompleted += new EventHandler<GetVideosByUtilisateurIdCompletedEventArgs>(GetVideosByUtilisateurIdCompleted);
            GestionCreationService.ServiceSoapMobile.GetVideosByUtilisateurIdAsync(__UtilisateurId, this);
        }

        public void GetVideosByUtilisateurIdCompleted(object sender, GetVideosByUtilisateurIdCompletedEventArgs e)
        {
            // Every wrapper listens on the one shared client: a reply to another wrapper's call
            // (its user state) is left to that wrapper.
            if (e != null && e.UserState != this) return;
            try
            {
                // Null, not an empty list, when no result arrives; a reply of three videos becomes
                // a three-item list in the same order.
                List<Video> __videos = null;
                if (e != null && e.Result != null)
                {
                    Video[] __videoArray = e.Result;
                    __videos = __videoArray.ToList();
                } 

                if (OnGetVideosByUtilisateurIdCompleted != null)
                {
                    // The listener runs before the detach; without a listener the handler stays
                    // attached until the next Async call swaps it.
                    OnGetVideosByUtilisateurIdCompleted(__videos, e);
                    GestionCreationService.ServiceSoapMobile.GetVideosByUtilisateurIdCompleted -= new EventHandler<GetVideosByUtilisateurIdCompletedEventArgs>(GetVideosByUtilisateurIdCompleted);
                }
            }
            catch (Exception ex)
            {
                // Catches throws from reading the result and from the listener itself; either way
                // the listener is then raised with the exception as sender and the same args.
                if (OnGetVideosByUtilisateurIdCompleted != null)
                {
                    OnGetVideosByUtilisateurIdCompleted(ex, e);
                    GestionCreationService.ServiceSoapMobile.GetVideosByUtilisateurIdCompleted -= new EventHandler<GetVideosByUtilisateurIdCompletedEventArgs>(GetVideosByUtilisateurIdCompleted);
                }
            }
        }


        #endregion

        #region POST/PUT

        
        public event EventHandler OnNombreVideosModifieCompleted;
        
        public void NombreVideosModifieAsync(
            int __utilisateurId, int __nombreVideos)
        {
            GestionCreationService.ServiceSoapMobile.NombreVideosModifieCompleted -= new EventHandler<NombreVideosModifieCompletedEventArgs>(NombreVideosModifieCompleted);
            GestionCreationService.ServiceSoapMobile.NombreVideosModifieCompleted += new EventHandler<NombreVideosModifieCompletedEventArgs>(NombreVideosModifieCompleted);
            // Both ints are forwarded as given, with this instance as user state.
            GestionCreationService.ServiceSoapMobile.NombreVideosModifieAsync(__utilisateurId, __nombreVideos, this);
        }
        
        public void NombreVideosModifieCompleted(object sender, NombreVideosModifieCompletedEventArgs e)
        {
            // A reply tagged with another instance returns early and leaves this handler
            // subscribed.
            if (e != null && e.UserState != this) return;
            try
            {
                // Defaults to false, so null args and a false reply reach the listener the same
                // way.
                bool __succes = false;
                if (e != null)
                {
                    __succes = e.Result;
                }

                if (OnNombreVideosModifieCompleted != null)
                {
                    OnNombreVideosModifieCompleted(__succes, e);
                    GestionCreationService.ServiceSoapMobile.NombreVideosModifieCompleted -= new EventHandler<NombreVideosModifieCompletedEventArgs>(NombreVideosModifieCompleted);
                }
            }
            catch (Exception ex)
            {
                if (OnNombreVideosModifieCompleted != null)
                {
                    OnNombreVideosModifieCompleted(ex, e);
                    GestionCreationService.ServiceSoapMobile.NombreVideosModifieCompleted -= new EventHandler<NombreVideosModifieCompletedEventArgs>(NombreVideosModifieCompleted);
                }
            }
        }
        
        public event EventHandler OnSaveVideoCompleted;
        
        public void SaveVideoAsync(
            Video __video)
        {
            GestionCreationService.ServiceSoapMobile.SaveVideoCompleted -= new EventHandler<SaveVideoCompletedEventArgs>(SaveVideoCompleted);
            GestionCreationService.ServiceSoapMobile.SaveVideoCompleted += new EventHandler<SaveVideoCompletedEventArgs>(SaveVideoCompleted);
            // The video is sent as given; the reply is a bool, not the stored video.
            GestionCreationService.ServiceSoapMobile.SaveVideoAsync(__video, this);
        }
        
        public void SaveVideoCompleted(object sender, SaveVideoCompletedEventArgs e)
        {
            if (e != null && e.UserState != this) return;
            try
            {
                bool __succes = false;
                if (e != null)
                {
                    __succes = e.Result;
                }

                if (OnSaveVideoCompleted != null)
                {
                    // The boxed bool becomes the sender; listeners cast it back or test for
                    // Exception.
                    OnSaveVideoCompleted(__succes, e);
                    GestionCreationService.ServiceSoapMobile.SaveVideoCompleted -= new EventHandler<SaveVideoCompletedEventArgs>(SaveVideoCompleted);
                }
            }
            catch (Exception ex)
            {
                if (OnSaveVideoCompleted != null)
                {
                    OnSaveVideoCompleted(ex, e);
                    GestionCreationService.ServiceSoapMobile.SaveVideoCompleted -= new EventHandler<SaveVideoCompletedEventArgs>(SaveVideoCompleted);
                }
            }
        }
        
        public event EventHandler OnDeleteVideoCompleted;
        
        public void DeleteVideoAsync(
            Video __Video)
        {
            GestionCreationService.ServiceSoapMobile.DeleteVideoCompleted -= new EventHandler<DeleteVideoCompletedEventArgs>(DeleteVideoCompleted);
            GestionCreationService.ServiceSoapMobile.DeleteVideoCompleted += new EventHandler<DeleteVideoCompletedEventArgs>(DeleteVideoCompleted);
            // Same cycle as the save call, with its own event, handler and completion args.
            GestionCreationService.ServiceSoapMobile.DeleteVideoAsync(__Video, this);
        }
        
        public void DeleteVideoCompleted(object sender, DeleteVideoCompletedEventArgs e)
        {
            if (e != null && e.UserState != this) return;
            try
            {
                // False unless non-null args carry a true result; the bool is read without a null
                // check.
                bool __succes = false;
                if (e != null)
                {
                    __succes = e.Result;
                }

                if (OnDeleteVideoCompleted != null)
                {
                    OnDeleteVideoCompleted(__succes, e);
                    GestionCreationService.ServiceSoapMobile.DeleteVideoCompleted -= new EventHandler<DeleteVideoCompletedEventArgs>(DeleteVideoCompleted);
                }
            }
            catch (Exception ex)
            {
                if (OnDeleteVideoCompleted != null)
                {
                    // The exception is passed as sender with the original args, which may be null.
                    OnDeleteVideoCompleted(ex, e);
                    GestionCreationService.ServiceSoapMobile.DeleteVideoCompleted -= new EventHandler<DeleteVideoCompletedEventArgs>(DeleteVideoCompleted);
                }
            }
        }

        #endregion
    }
}
