/*
 * Keeps one lazily created shared controller with its own KolliListModel, and offers static
 * helpers that add, replace, remove or clear KolliModel items in whichever model is passed in, so
 * they work on the shared model or any other.
 */
using System;
using System.Collections.Generic;

using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
    class KolliListController
    {
        private KolliListModel model;
        public KolliListModel Model { get { return model; } }
        private static KolliListController instance = null;
        public KolliListController()
        {
            model = new KolliListModel();
        }
        public static KolliListController Instance
        {
            get { if (instance == null) { instance = new KolliListController(); } return instance; }
        }
        public static void Add(KolliListModel model, KolliModel item)
        {
            model.Items.Add(item);
        }
        public static void Replace(KolliListModel model, KolliModel item, KolliModel itemtoreplace)
        {
            // Only the first item equal to itemtoreplace is swapped, keeping its position; if none
            // matches, nothing changes.
            int idx = model.Items.IndexOf(itemtoreplace);
            if (idx != -1) { model.Items[idx] = item; }
        }
        public static void Remove(KolliListModel model, KolliModel item)
        {
            if (model.Items.Contains(item)) { model.Items.Remove(item); }
        }
        public static void Clear(KolliListModel model)
        {
            if (model.Items != null) { model.Items.Clear(); }
        }
    }
}
