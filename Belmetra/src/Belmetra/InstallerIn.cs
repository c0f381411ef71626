/*
 * Runs as an installer component during setup. After the base installation it reads license values
 * from the installer context parameters and passes them to ApplicationBase.SetLicenseProf. Each
 * step sits in catch blocks that discard exceptions, so a missing or failing value does not abort
 * the installation.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace Belmetra
{
    /// <summary>
    /// RunInstaller(true) lets installation tools such as InstallUtil, or a setup custom action,
    /// discover and run this class.
    /// </summary>
    [RunInstaller(true)]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class InstallerIn : Installer
    {
        private IContainer components;

        public InstallerIn()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // The base install runs first. MyInstall follows and cannot make Install fail, because
            // it swallows its own exceptions.
            base.Install(stateSaver);
            MyInstall();
        }

        private void MyInstall()
        {
            try
            {
                string _user = string.Empty;
                string _key = string.Empty;
                string _prod = string.Empty;
                string _fnk = string.Empty;

                try
                {

                    _user = Context.Parameters["fe"];
                    _key = Context.Parameters["fb"];
                    _prod = Context.Parameters["rgr"];
                    _fnk = Context.Parameters["ev"];

                }
                catch (Exception)
                {
                    
                   
                }

                try
                {
                    // Context.Parameters returns null for an absent key. These fallbacks therefore
                    // apply only when the first key was passed with an empty value; nulls are
                    // turned into empty strings only further down.
                    if (_user == string.Empty)
                    {
                        _user = Context.Parameters["forasync"];
                    }

                    if (_key == string.Empty)
                    {
                        _key = Context.Parameters["MYOPID"];
                    }
                }
                catch (Exception)
                {
                    
                }

                // Values are made non-null here so that the Trim calls below cannot throw on a
                // parameter that was not passed.
                if (_user == null)
                {
                    _user = string.Empty;
                }

                if (_key == null)
                {
                    _key = string.Empty;
                }

                if (_prod == null)
                {
                    _prod = string.Empty;
                }

                if (_fnk == null)
                {
                    _fnk = string.Empty;
                }

                try
                {
                    // Leading and trailing whitespace is trimmed from user, key and product before
                    // they are handed over.
                    ApplicationBase.SetLicenseProf(_user.Trim(), _key.Trim(), _prod.Trim());
                }
                catch (Exception)
                {
                    //variables were not filled by setup
                }
            }
            catch (Exception)
            {

            }

        }

        private string GetContent(string p)
        {
            if (p == null)
            {
                return string.Empty;
            }

            return p;
        }
    }
}
