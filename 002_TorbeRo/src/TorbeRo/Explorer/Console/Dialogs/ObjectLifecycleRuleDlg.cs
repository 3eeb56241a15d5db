/*
 * A dialog for editing one object lifecycle rule. The user picks an action (delete, or set a
 * storage class from a combo holding every GoogleStorageClasses value) and one or more conditions,
 * each guarded by a checkbox that enables its input control. Every checkbox, radio button and
 * value change runs _formInputChecker, which decides whether OK is enabled. Callers load and read
 * the rule through the public properties: getters return null, or an empty list, when their
 * condition box is off. Setters tick or clear that box, and a changed state raises the matching
 * handler, which refreshes the enabled states and OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.GoogleClient.Google;
using TorbeRo.Shared;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public partial class ObjectLifecycleRuleDlg : BaseDialog
    {
        public ObjectLifecycleRuleDlg()
        {
            InitializeComponent();
            // The array order sets the order StorageClasses returns classes in. The array must
            // exist before the handler calls below, because _formInputChecker reads it.
            _gClass_groups = new CheckBox[]
            {
                _gClass_nearline, _gClass_coldline, _gClass_regional, _gClass_multiRegional,
                _gClass_standard, _gClass_durableReducedAvailability,
            };

            // Enum.GetValues returns an untyped Array, so it is copied into object[] for AddRange.
            // The items stay boxed enum values, which lets the StorageClass getter cast
            // SelectedItem straight back.
            var gClasses = Enum.GetValues(typeof(GoogleStorageClasses));
            var items = new object[gClasses.Length];
            gClasses.CopyTo(items, 0);
            _storage_class_combo.Items.AddRange(items);
            // Each box's Tag holds the class it stands for. StorageClasses casts Tag back in both
            // directions, so every box in _gClass_groups needs one.
            _gClass_nearline.Tag = GoogleStorageClasses.NEARLINE;
            _gClass_multiRegional.Tag = GoogleStorageClasses.MULTI_REGIONAL;
            _gClass_coldline.Tag = GoogleStorageClasses.COLDLINE;
            _gClass_regional.Tag = GoogleStorageClasses.REGIONAL;
            _gClass_standard.Tag = GoogleStorageClasses.STANDARD;
            _gClass_durableReducedAvailability.Tag = GoogleStorageClasses.DURABLE_REDUCED_AVAILABILITY;

            // Running each handler once makes the enabled states match the unchecked boxes. OK
            // starts disabled because neither action radio is checked yet.
            _onActionChecked(this, EventArgs.Empty);
            _onConditionAge(this, EventArgs.Empty);
            _onConditionCreation(this, EventArgs.Empty);
            _onConditionGClass_Checked(this, EventArgs.Empty);
            _onConditionNoncurrentTimeTransform_Checked(this, EventArgs.Empty);
            _onConditionTagsUnset_Checked(this, EventArgs.Empty);
        }

        /// <summary>
        /// OK is enabled only when the action is complete and at least one condition is usable.
        /// Delete alone completes the action; set-storage-class also needs a combo selection. A
        /// class condition needs at least one class box ticked, and the noncurrent condition needs
        /// a value above zero. Example: set-storage-class with no combo choice plus age ticked
        /// leaves OK disabled.
        /// </summary>
        private void _formInputChecker()
        {
            bool enable;
            var isTransformAction = this._annotation_delete.Checked ||
                                    (this._annotation_transform.Checked &&
                                     this._storage_class_combo.SelectedItem != null);
            var conditionSelected = this._condition_age.Checked ||
                                    this._condition_creation.Checked ||
                                    this._condition_tagsUnset.Checked ||
                                    (this._condition_class.Checked && this._gClass_groups.Any(x => x.Checked)) ||
                                    (this._condition_NoncurrentTimeTransform_check.Checked &&
                                     this._condition_NoncurrentTimeTransform_age.Value > 0);
            if (isTransformAction && conditionSelected)
            {
                enable = true;
            }
            else
            {
                enable = false;
            }

            this.btnOK.Enabled = enable;
        }

        /// <summary>
        /// Both radios share this handler, so it runs for the radio being cleared as well as the
        /// one being set.
        /// </summary>
        private void _onActionChecked(object sender, EventArgs e)
        {
            this._storage_class_combo.Enabled = this._annotation_transform.Checked;
            this._formInputChecker();
        }

        private void _onConditionAge(object sender, EventArgs e)
        {
            this._action_age_value.Enabled = this._condition_age.Checked;
            this._formInputChecker();
        }

        private void _onConditionCreation(object sender, EventArgs e)
        {
            this._action_createdBefore_value.Enabled = this._condition_creation.Checked;
            this._formInputChecker();
        }

        /// <summary>
        /// One checkbox enables all six class boxes. Each class box is also wired here, so ticking
        /// one reruns this and rechecks OK.
        /// </summary>
        private void _onConditionGClass_Checked(object sender, EventArgs e)
        {
            this._gClass_durableReducedAvailability.Enabled =
                this._gClass_coldline.Enabled =
                    this._gClass_multiRegional.Enabled =
                        this._gClass_regional.Enabled =
                            this._gClass_standard.Enabled =
                                this._gClass_nearline.Enabled = _condition_class.Checked;
            this._formInputChecker();
        }

        private void _onConditionNoncurrentTimeTransform_Checked(object sender, EventArgs e)
        {
            this._condition_NoncurrentTimeTransform_age.Enabled = this._condition_NoncurrentTimeTransform_check.Checked;
            this._formInputChecker();
        }

        /// <summary>
        /// There is no input control for this condition, so the handler only refreshes OK.
        /// </summary>
        private void _onConditionTagsUnset_Checked(object sender, EventArgs e)
        {
            this._formInputChecker();
        }

        public JsonSyntax.ActionTypes Action
        {
            // Any state other than delete, including neither radio checked, reads as
            // SetStorageClass.
            get { return this._annotation_delete.Checked ? JsonSyntax.ActionTypes.Delete
                : JsonSyntax.ActionTypes.SetStorageClass;}
            // An ActionTypes value other than these two leaves both radios cleared.
            set
            {
                this._annotation_transform.Checked =
                    value == JsonSyntax.ActionTypes.SetStorageClass;
                this._annotation_delete.Checked =
                    value ==  JsonSyntax.ActionTypes.Delete;
            }
        }
 
        public GoogleStorageClasses? StorageClass
        {
            // The combo is a DropDownList, so a null SelectedItem means no choice has been made.
            get
            {
                return  this._storage_class_combo.SelectedItem == null ? (GoogleStorageClasses?)null :
                    (GoogleStorageClasses) this._storage_class_combo.SelectedItem;
            }
            set
            {
                if (value == null)
                {
                    _storage_class_combo.SelectedItem = null;
                }
                else
                {
                    _storage_class_combo.SelectedItem = value.Value;
                }
            }
        }

        public int? AgeDays
        {
            // The decimal is cast to int; the designer caps the control at 9999.
            get { return this._condition_age.Checked ? (int?) this._action_age_value.Value : null; }
            set
            {
                if (value == null)
                {
                    this._condition_age.Checked = false;
                }
                else
                {
                    this._condition_age.Checked = true;
                    // NumericUpDown throws if the value lies outside its Minimum and Maximum.
                    this._action_age_value.Value = value.Value;
                }
            }
        }

        public DateTime? DateBefore
        {
            get
            {
                // .Date drops the time of day: a pick of 14:30 on a day returns midnight of that
                // day. The setter stores the time unchanged.
                return this._condition_creation.Checked
                    ? (DateTime?) this._action_createdBefore_value.Value.Date
                    : null;
            }
            set
            {
                if (value == null)
                {
                    this._condition_creation.Checked = false;
                }
                else
                {
                    this._condition_creation.Checked = true;
                    this._action_createdBefore_value.Value = value.Value;
                }
            }
        }

        public bool? Archived
        {
            // The getter never returns false: an unchecked box gives null. In the setter, null and
            // false both clear the box.
            get { return this._condition_tagsUnset.Checked ? (bool?) true : null; }
            set { this._condition_tagsUnset.Checked = value.HasValue && value.Value; }
        }

        public List<GoogleStorageClasses> StorageClasses
        {
            get
            {
                // The list is empty while the class condition is off, even if class boxes remain
                // ticked.
                var list = new List<GoogleStorageClasses>();
                if (_condition_class.Checked)
                {
                    foreach (var c in this._gClass_groups)
                    {
                        if (c.Checked)
                        {
                            list.Add((GoogleStorageClasses) c.Tag);
                        }
                    }
                }

                return list;
            }
            // All boxes are cleared first, then ticked by membership, so duplicates in the list
            // are harmless.
            set
            {
                foreach (var c in this._gClass_groups)
                {
                    c.Checked = false;
                }

                var checkCondition = false;
                if (value != null)
                {
                    foreach (var c in this._gClass_groups)
                    {
                        c.Checked = value.Contains((GoogleStorageClasses) c.Tag);
                        if (c.Checked)
                        {
                            checkCondition = true;
                        }
                    }
                }

                // _condition_class is only ever ticked here, never cleared. A null list or a list
                // with no match leaves it as it was.
                if (checkCondition)
                {
                    _condition_class.Checked = true;
                }
            }
        }


        public int? VersionCount
        {
            get
            {
                // A ticked box with value 0 returns 0, yet _formInputChecker counts that condition
                // only above zero.
                return this._condition_NoncurrentTimeTransform_check.Checked
                    ? (int?) this._condition_NoncurrentTimeTransform_age.Value
                    : null;
            }
            set
            {
                if (value == null)
                {
                    this._condition_NoncurrentTimeTransform_check.Checked = false;
                }
                else
                {
                    this._condition_NoncurrentTimeTransform_check.Checked = true;
                    this._condition_NoncurrentTimeTransform_age.Value = value.Value;
                }
            }
        }

        /// <summary>
        /// Shared by the combo selection and the noncurrent value, which have no controls to
        /// enable; it only rechecks OK.
        /// </summary>
        private void _onFormatChanged(object sender, EventArgs e)
        {
            _formInputChecker();
        }
    }
}
