/*
 * Holds the message strings and global-alert settings that callers read. All values are stored
 * directly from the constructor arguments. The two dictionaries are kept by reference, so later
 * changes made through the caller's dictionary show up here.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Content
{
    public class MessagesContent
    {
        public string GenericErrorMessage { get; }
        public string RefreshFailedMessage { get; }
        /// <summary>
        /// This is the only property with a public setter, so it can be replaced after
        /// construction.
        /// </summary>
        public string MinimumVersionMessage { get; set; }
        public IDictionary<uint, string> ReasonMessages { get; }

        /// <summary>
        /// Using this property triggers a compiler warning, but the constructor still fills it
        /// alongside ReasonMessages.
        /// </summary>
        [Obsolete("Use ReasonMessages")]
        public IDictionary<ReasonCodeEnum, string> ErrorMessages { get; }
        public string GlobalAlertType { get; }
        public bool CanGlobalAlertBeCancelled { get; }
        public string GlobalAlert { get; }

        /// <summary>
        /// In the parameter list, canglobalAlertBeCancelled comes before globalAlertType, which is
        /// the reverse of the property declaration order.
        /// </summary>
        public MessagesContent(string genericErrorMessage, string refreshFailedMessage, string minimumVersionMessage, IDictionary<ReasonCodeEnum, string> errorMessages, IDictionary<uint, string> reasonMessages, string globalAlert, bool canglobalAlertBeCancelled, string globalAlertType)
        {
            GenericErrorMessage = genericErrorMessage;
            RefreshFailedMessage = refreshFailedMessage;
            MinimumVersionMessage = minimumVersionMessage;
            ErrorMessages = errorMessages;
            ReasonMessages = reasonMessages;
            GlobalAlert = globalAlert;
            CanGlobalAlertBeCancelled = canglobalAlertBeCancelled;
            GlobalAlertType = globalAlertType;
        }
    }
}
