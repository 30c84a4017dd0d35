/*
 * A delegate that evaluates a Rule against a target object and returns a bool.
 */
namespace ZalmeDor.RuleEngine
{
    public delegate bool RuleHandler(object target, Rule rule);
}
