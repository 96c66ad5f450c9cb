using MailManager4Act.API.Common;
using MailManager4Act.ResourceAccess;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using Mailmerge4Act.Plugin.Controls;
using Mailmerge4Act.Plugin.Controls.ScheduleSend;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Policy;

namespace Mailmerge4Act.Plugin.Classes.ScheduleSend
{
    /// <summary>
    /// A Schedule Send config item
    /// </summary>
    public class ScheduleConfigItem
    {
        /// <summary>
        /// The unique Id of this item
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// Path of the template to be merged
        /// </summary>
        public string TemplatePath { get; set; }
        /// <summary>
        /// Contacts which should be targeted
        /// </summary>
        public ContactsToInclude ContactsToInclude { get; set; }
        /// <summary>
        /// MailManager4 group name, if ContactsToInclude == Group
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// The time at which the job will be executed
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// Subject of message
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// Email addresses for CC. Initial value is the one specified in options
        /// </summary>
        public string CC { get; set; }
        /// <summary>
        /// If CC has initial value from the options
        /// </summary>
        public bool CCInitial { get; set; }
        /// <summary>
        /// Email addresses for BCC. Initial value is the one specified in options
        /// </summary>
        public string BCC { get; set; }
        /// <summary>
        /// If BCC has initial value from the options
        /// </summary>
        public bool BCCInitial { get; set; }
        /// <summary>
        /// Whether Reply-To should be changed
        /// </summary>
        public bool ChangeReplyTo { get; set; }
        /// <summary>
        /// The new Reply-To address
        /// </summary>
        public string ReplyToAddress { get; set; }
        /// <summary>
        /// Whether the messages should be split in batches
        /// </summary>
        public bool SplitInBatches { get; set; }
        /// <summary>
        /// How many messages should be in a batch
        /// </summary>
        public decimal BatchSize { get; set; }
        /// <summary>
        /// How much time to wait between batches
        /// </summary>
        public decimal BatchDelay { get; set; }
        /// <summary>
        /// Attachments for the messages
        /// </summary>
        public List<string> Attachments { get; set; }
        /// <summary>
        /// Whether the messages should be recorded to history
        /// </summary>
        public bool RecordHistory { get; set; }
        /// <summary>
        /// Details of the outbox item
        /// </summary>
        public string Details { get; set; }
        /// <summary>
        /// The type of history item to record
        /// </summary>
        public ScheduleHistoryType ScheduleHistoryType { get; set; }

        /// <summary>
        /// Whether message text comes from stationery
        /// </summary>
        public bool FromStationery { get; set; }

        /// <summary>
        /// The text of the stationery message text
        /// </summary>
        public string StationeryMessageText { get; set; }

        /// <summary>
        /// Create new item
        /// </summary>
        public ScheduleConfigItem()
        {
            // A new item always gets a fresh Id, so two items made in sequence never share one;
            // deserializing from JSON overwrites it with the stored value.
            ID = Guid.NewGuid();
            // Starts with no contacts and no history type, so an item that has not been filled in
            // targets nobody and records nothing.
            this.ContactsToInclude = ContactsToInclude.None;
            ScheduleHistoryType = ScheduleHistoryType.None;

            // Local time at creation; a start time that is never changed is already due when the
            // item is first saved.
            StartTime = DateTime.Now;
            // Never null on a new item, so callers can add attachments without checking; JSON
            // holding a null list can still replace it.
            Attachments = new List<string>();
        }
    }
}
