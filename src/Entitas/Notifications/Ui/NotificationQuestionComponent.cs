/*
 * Unique UI flag whose presence opens the notification permission modal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex
{
    [Ui]
    [Unique]
    public class NotificationQuestionComponent :IComponent
    {

    }
}
