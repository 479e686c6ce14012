/*
 * Two mediator messages: an empty one that makes a subscribed WaitDialog close, and one carrying
 * an Action fixed at construction.
 */
using System;

namespace Siemens.Common.UI
{
    public class CloseWaitDialog2Message : IMediatorMessage
    {
    }
    
    public class LaunchWaitDialog2Message : IMediatorMessage
    {
    	public LaunchWaitDialog2Message(Action process)
        {
            this.Process = process;
        }
        
        public Action Process { get; private set; }
    }
}
