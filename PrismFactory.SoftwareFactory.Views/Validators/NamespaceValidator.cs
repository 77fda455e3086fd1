using System;
using System.CodeDom.Compiler;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace PrismFactory.SoftwareFactory.Views.Validators
{
    /// <summary>
    ///  Validator that validates if an object is a correct namespace
    /// </summary>
    public class NamespaceValidator : Validator<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NamespaceValidator"/> class.
        /// </summary>
        public NamespaceValidator() : base(null, null)
        {
        }

        /// <summary>
        /// Performs the checks necessary to see whether <paramref name="objectToValidate"/> passes the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="currentTarget">The object on the behalf of which the validation is performed.</param>
        /// <param name="key">The key that identifies the source of <paramref name="objectToValidate"/>.</param>
        /// <param name="validationResults">The validation results to which the outcome of the validation should be stored.</param>
        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Each dot-separated part must be a C# identifier, so an empty part such as the one in
            // "My..App" fails as well as a leading digit.
            var provider = CodeDomProvider.CreateProvider("CS");
            if (string.IsNullOrEmpty(objectToValidate) || !Array.TrueForAll(objectToValidate.Split('.'), provider.IsValidIdentifier))
            {
                var message = String.Format(CultureInfo.CurrentCulture, MessageTemplate, objectToValidate);
                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }

        /// <summary>
        /// Returns the default message template, used when the constructor is given none.
        /// </summary>
        protected override string DefaultMessageTemplate
        {
            get { return "The value {0} is not a valid namespace"; }
        }
    }
}
