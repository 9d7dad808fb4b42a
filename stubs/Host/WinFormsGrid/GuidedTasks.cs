// Stand-in for the host program's guided tasks (step-by-step tours shown in balloons), written from the add-in's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.AOM
{
    public enum AnchorPosition
    {
        ControlTopLeft,
        BottomRight
    }

    public enum BeakPosition
    {
        None,
        Left,
        Top
    }

    /// Where a step's balloon points: a control, a corner of it, an offset and the beak side.
    public class BalloonDescriptor
    {
        public BalloonDescriptor(Control anchor, AnchorPosition anchorPosition, Point offset, BeakPosition beakPosition)
        {
            Anchor = anchor;
            AnchorPosition = anchorPosition;
            Offset = offset;
            BeakPosition = beakPosition;
        }

        internal Control Anchor { get; private set; }

        internal AnchorPosition AnchorPosition { get; private set; }

        internal Point Offset { get; private set; }

        internal BeakPosition BeakPosition { get; private set; }
    }

    public class CustomBalloonLocationEventArgs : EventArgs
    {
        public Point AnchorPoint { get; set; }

        public bool Handled { get; set; }
    }

    /// A step of a guided task, named "Task.Step".
    public class GuidedStep
    {
        internal GuidedStep(string fullName, string text)
        {
            FullName = fullName;
            Text = text;
        }

        public string FullName { get; private set; }

        internal string Text { get; private set; }
    }

    public interface IGuidedStepHost
    {
        void PerformStep(GuidedStep guidedStep);

        BalloonDescriptor RegisterStepHandlers(GuidedStep guidedStep);

        IGuidedStepHost UnregisterStepHandlers(GuidedStep guidedStep);
    }

    /// Runs the current guided task: each step is shown in a balloon by the host that handles
    /// it; completing a step hands the next one to the host the previous host names.
    public sealed class GuidedTaskManager
    {
        private static readonly GuidedTaskManager _instance = new GuidedTaskManager();
        private readonly ToolTip _balloon = new ToolTip { IsBalloon = true };
        private GuidedStep[] _steps = new GuidedStep[0];
        private int _index = -1;
        private IGuidedStepHost _host;
        private Control _target;

        public static GuidedTaskManager Instance
        {
            get { return _instance; }
        }

        public event EventHandler<CustomBalloonLocationEventArgs> CustomBalloonLocation;

        public GuidedStep CurrentStep
        {
            get { return _index >= 0 && _index < _steps.Length ? _steps[_index] : null; }
        }

        public void CompleteCurrentStep()
        {
            CompleteCurrentStep(null);
        }

        /// Completes the step; the next step goes to the given host, else to the host the
        /// current one names.
        public void CompleteCurrentStep(object nextHost)
        {
            GuidedStep step = CurrentStep;
            if (step == null)
            {
                return;
            }
            IGuidedStepHost following = _host == null ? null : _host.UnregisterStepHandlers(step);
            HideBalloon();
            _index++;
            _host = nextHost as IGuidedStepHost ?? following;
            ShowCurrentStep();
        }

        public void CancelCurrentTask()
        {
            GuidedStep step = CurrentStep;
            if (step != null && _host != null)
            {
                _host.UnregisterStepHandlers(step);
            }
            HideBalloon();
            _steps = new GuidedStep[0];
            _index = -1;
            _host = null;
        }

        /// The balloon no longer follows a form.
        public void DetachTargetForm()
        {
            HideBalloon();
        }

        private void ShowCurrentStep()
        {
            GuidedStep step = CurrentStep;
            if (step == null || _host == null)
            {
                CancelCurrentTask();
                return;
            }
            BalloonDescriptor descriptor = _host.RegisterStepHandlers(step);
            _host.PerformStep(step);
            if (descriptor == null || descriptor.Anchor == null)
            {
                return;
            }
            Control anchor = descriptor.Anchor;
            Point point = descriptor.AnchorPosition == AnchorPosition.BottomRight
                ? new Point(anchor.Width, anchor.Height)
                : Point.Empty;
            point.Offset(descriptor.Offset);
            var args = new CustomBalloonLocationEventArgs { AnchorPoint = anchor.PointToScreen(point) };
            CustomBalloonLocation?.Invoke(this, args);
            _target = anchor;
            _balloon.Show(step.Text ?? step.FullName, anchor, anchor.PointToClient(args.AnchorPoint));
        }

        private void HideBalloon()
        {
            if (_target != null && !_target.IsDisposed)
            {
                _balloon.Hide(_target);
            }
            _target = null;
        }
    }
}
