/*
 * Keeps each entity at most once and updates every held entity with the frame time. The update
 * pass iterates a copy, so entities may add or remove entities during it.
 */
using System.Collections.Generic;

public class kgEntityManager : kgIEntityManager {

	private List<kgIEntity> _entities = new List<kgIEntity>();

	public void addEntity(kgIEntity entity) {
		if (!_entities.Contains(entity)) {
			_entities.Add(entity);
		}
	}

	public void removeEntity(kgIEntity entity) {
		_entities.Remove(entity);
	}

	public void updateAllEntities(float dTime) {
		foreach (kgIEntity entity in _entities.ToArray()) {
			entity.update(dTime);
		}
	}
}
