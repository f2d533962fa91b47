// Stand-in for Prism.Commands.DelegateCommandBase, DelegateCommand and DelegateCommand<T> (Prism.Forms 7.1).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// Prism's DelegateCommandBase has RaiseCanExecuteChanged, ObservesCanExecute and IsActive;
    /// this stub has none of them. It also raises CanExecuteChanged on the calling thread, while
    /// Prism posts it to the captured synchronization context.
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        readonly HashSet<string> _observedProperties = new HashSet<string>();

        public event EventHandler CanExecuteChanged;

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

        void ICommand.Execute(object parameter) => Execute(parameter);

        protected abstract bool CanExecute(object parameter);

        protected abstract void Execute(object parameter);

        /// <summary>Raises CanExecuteChanged whenever the owner of the property in <paramref name="propertyExpression"/> notifies it.</summary>
        protected internal void ObservesPropertyInternal<T>(Expression<Func<T>> propertyExpression)
        {
            var member = propertyExpression.Body as MemberExpression
                ?? throw new ArgumentException("The expression must name a property.", nameof(propertyExpression));
            if (!_observedProperties.Add(member.Member.Name))
                throw new ArgumentException($"{member.Member.Name} is already being observed.", nameof(propertyExpression));
            var owner = member.Expression == null ? null : Expression.Lambda(member.Expression).Compile().DynamicInvoke() as INotifyPropertyChanged;
            if (owner == null) return;
            // Only the owner of the last member is watched. For () => A.B, replacing A goes unseen
            // here, while Prism's observer follows each link.
            owner.PropertyChanged += (s, e) =>
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == member.Member.Name) CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            };
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        readonly Action _executeMethod;
        readonly Func<bool> _canExecuteMethod;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true) { }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute() => _executeMethod();

        public bool CanExecute() => _canExecuteMethod();

        protected override void Execute(object parameter) => Execute();

        protected override bool CanExecute(object parameter) => CanExecute();

        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression)
        {
            ObservesPropertyInternal(propertyExpression);
            return this;
        }
    }

    /// <summary>A command with a parameter that can always run.</summary>
    public class DelegateCommand<T> : DelegateCommandBase
    {
        readonly Action<T> _executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        public void Execute(T parameter) => _executeMethod(parameter);

        protected override void Execute(object parameter) => Execute(parameter == null ? default(T) : (T)parameter);

        protected override bool CanExecute(object parameter) => true;
    }
}
