/*
 * Supplies an Android list with a fixed set of three menu entries, built in the constructor in the
 * order NouveauPitch, Compte, MesPitchs. Each row's position indexes that list. GetView reuses or
 * inflates a row, writes the entry's display name and picks an icon by its enum type. GetItemId
 * returns the entry's enum value as an integer. MenuItem derives every field it holds from a
 * single enum value.
 */
using System;
using System.Collections.Generic;
using BeldeLio.Metier.Classes;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Provider;
using Android.Net;
using Android.App;

namespace BeldeLio.Android.UI.Classes
{
    public class MenuAdapter:BaseAdapter
    {
        private Activity _activity;
        private List<MenuItem> _listeMenuItem = new List<MenuItem>();

        public MenuAdapter(Activity __activity)
        {
            _activity = __activity;
            // List order is display order, so position 0 is NouveauPitch.
            _listeMenuItem.Add(new MenuItem(EnumPageMenu.NouveauPitch));
            _listeMenuItem.Add(new MenuItem(EnumPageMenu.Compte));
            _listeMenuItem.Add(new MenuItem(EnumPageMenu.MesPitchs));
        }

        public override int Count
        {
            get { return _listeMenuItem.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The id is the underlying integer of the entry's EnumPageMenu value.
            return _listeMenuItem[position].NumeroPage;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as is, and its text and icon are overwritten below.
            // Inflating with attachToRoot false leaves attaching the row to the list itself.
            var view = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.ItemMenu, parent, false);

            var tvNomPage = view.FindViewById<TextView>(Resource.Id.ItemMenu_tvNomPage);
            tvNomPage.Text = _listeMenuItem[position].NomPage;

            var ivPage = view.FindViewById<ImageView>(Resource.Id.ItemMenu_ivPage);
            // An enum value without a case here leaves the recycled row's previous icon in place.
            switch (_listeMenuItem[position].TypePageMenu)
            { 
                case EnumPageMenu.NouveauPitch:
                    ivPage.SetImageResource(Resource.Drawable.IconeNouveauPitch);
                    break;
                case EnumPageMenu.Compte:
                    ivPage.SetImageResource(Resource.Drawable.IconeCompte);
                    break;
                case EnumPageMenu.MesPitchs: 
                    ivPage.SetImageResource(Resource.Drawable.IconeMesPitchs);
                    break;
            }

            var uri = ContentUris.WithAppendedId(ContactsContract.Contacts.ContentUri, _listeMenuItem[position].NumeroPage);

            return view;
        }
    }

    public class MenuItem
    { 
        public int NumeroPage { get; set; }
        public string NomPage { get; set; }
        public string ImageFond { get; set; }

        public EnumPageMenu TypePageMenu { get; set; }


        public MenuItem(EnumPageMenu __enumPageMenu)
        {
            TypePageMenu = __enumPageMenu;
            NumeroPage = (int)__enumPageMenu;
            // Inserts a space wherever a lowercase letter precedes an uppercase one, so
            // "NouveauPitch" becomes "Nouveau Pitch" and "MesPitchs" becomes "Mes Pitchs".
            NomPage = System.Text.RegularExpressions.Regex.Replace(__enumPageMenu.ToString(), "([a-z])([A-Z])", "$1 $2");
            // For example, Compte gives "IconeCompte.png".
            ImageFond = "Icone" + __enumPageMenu.ToString() + ".png";
        }
    }
}
