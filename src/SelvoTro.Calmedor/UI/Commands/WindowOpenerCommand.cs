/*
 * Generic command that opens a window through a bubble when executed. The constructor rejects a
 * null bubble, and ExecuteInternal calls the bubble's parameterless DisplayWindow.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    internal class WindowOpenerCommand<TBubble> : CommandBase, IWindowOpenerCommand<TBubble>
        where TBubble : class, IBubble
    {
        /// <summary>
        /// Stored as IBubble because the command only ever calls DisplayWindow on it.
        /// </summary>
        private readonly IBubble windowBubble;

        public WindowOpenerCommand(TBubble windowBubble, IMessagesService messagesService)
            : base(messagesService)
        {
            if (windowBubble == null)
                throw new ArgumentNullException("windowBubble");

            this.windowBubble = windowBubble;
        }

        protected override void ExecuteInternal()
        {
            windowBubble.DisplayWindow();
        }
    }
}
