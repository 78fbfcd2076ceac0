/*
 * Pairs a numeric id with a localized display name. ToString returns only the name, so a control
 * that shows items through ToString displays the text while getID supplies the value; the
 * no-argument form gives id -1 and an empty name.
 */
using System;
using System.Windows.Forms;
using System.Windows;

namespace PCElderixUpdater {
    internal class LocalizedAddCamField {
        protected int id;
        protected String localizedName;

        public LocalizedAddCamField(int id, String localizedName) {
            this.id = id;
            this.localizedName = localizedName;
        }
        public LocalizedAddCamField() {
            this.id = -1;
            this.localizedName = "";
        }

        public int getID() {
            return id;
        }

        public override String ToString() {
            return this.localizedName;
        }
    }
}
