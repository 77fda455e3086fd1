using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace PrismFactory.SoftwareFactory.Views.Validators
{
    /// <summary>
    ///  Validator that validates if an object is a correct identifier
    /// </summary>
    public class IdentifierValidator : Validator<string>
    {
        /// <summary>
        /// Initiallizes a new instance of the <see cref="IdentifierValidator"/> class.
		/// </summary>
        public IdentifierValidator() : base(null, null)
        {
        }

        /// <summary>
        /// When overridden in a derived class, performs the checks necessary to see whether
        /// <paramref name="objectToValidate"/> passes the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="currentTarget">The object on the behalf of which the validation is performed.</param>
        /// <param name="key">The key that identifies the source of <paramaref name="objectToValidate"/>.</param>
        /// <param name="validationResults">The validation results to which the outcome of the validation should be stored.</param>
        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // A C# provider is created on every call. Names are judged by C# rules, so empty
            // strings and keywords such as "class" are rejected.
            var provider = CodeDomProvider.CreateProvider("CS");
            if (!provider.IsValidIdentifier(objectToValidate))
            {
                // The message template's {0} placeholder receives the rejected value.
                var message = String.Format(CultureInfo.CurrentCulture, MessageTemplate, objectToValidate);
                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }

        /// <summary>
        /// When implemented in a derived class, returns the default
        /// message template that is used when creating a <see cref="ConfigurationValidatorAttribute"/>
        /// with this validator.
        /// </summary>
        /// <returns>The default message template.</returns>
        protected override string DefaultMessageTemplate
        {
            // Passing a null message template in the constructor makes MessageTemplate fall back
            // to this text.
            get { return "The value {0} is not a valid identifier"; }
        }
    }
}
