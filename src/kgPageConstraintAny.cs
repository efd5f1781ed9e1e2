/// <summary>
/// Passes when one child constraint passes, stopping at the first. An empty child list fails.
/// </summary>
public class kgPageConstraintAny : kgIPageConstraint
{	
	private kgIPageConstraint[] _childConstraints = new kgIPageConstraint[0];
	
	public kgPageConstraintAny( kgIPageConstraint[] okIfAnyOfTheseAreTrue ){
		_childConstraints = okIfAnyOfTheseAreTrue;
	}
	
	public bool evaluate( kgIForm form ){
		foreach (kgIPageConstraint pageConstraint in _childConstraints) {
			if (pageConstraint.evaluate(form) == true) {
				return true;
			}
		}
		return false;
	}
}
