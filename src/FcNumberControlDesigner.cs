/*
 * Attaches the FcNumberControlActionList smart tag to the control at design time. Using this
 * designer requires a full-trust permission set.
 */
namespace FcLibrary.Control
{
    using System.Security.Permissions;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    ///　FcNumberControlDesignerクラスです
    /// </summary>
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class FcNumberControlDesigner : ControlDesigner
    {
        private DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The collection is built on first access and then cached, so every later request
                // reuses the same action list.
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add(new FcNumberControlActionList(this.Component));
                }
                return this.actionLists;
            }
        }
    }
}
