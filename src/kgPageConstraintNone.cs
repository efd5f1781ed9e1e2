/// <summary>
/// Passes only when no child constraint passes, returning false at the first that does. An empty
/// child list passes.
/// </summary>
public class kgPageConstraintNone : kgIPageConstraint
{	
	private kgIPageConstraint[] _childConstraints = new kgIPageConstraint[0];
	
	public kgPageConstraintNone( kgIPageConstraint[] okIfAnyOfTheseAreTrue ){
		_childConstraints = okIfAnyOfTheseAreTrue;
	}
	
	public bool evaluate( kgIForm form ){
		foreach (kgIPageConstraint pageConstraint in _childConstraints) {
			if (pageConstraint.evaluate(form) == true) {
				return false;
			}
		}
		return true;
	}
}
