/*
 * Holds pending experience-gain animations. Each one has a start position and the experience total
 * it belongs to; a listener later claims the request matching a new total.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Experience {
public class AnimateExperienceGainedService {
    public List<AnimateRequest> requests = new List<AnimateRequest>();

    public AnimateRequest AddRequest(Vector3 startPosition, int targetValue) {
        AnimateRequest request = new AnimateRequest(startPosition, targetValue);
        requests.Add(request);
        return request;
    }

    public AnimateRequest GetRequest(int targetVal) {
        // Find returns the first match, so with two requests targeting 120 the older one is taken
        // and the other stays. The result is null when nothing matches.
        AnimateRequest request = requests.Find(req => req.targetValue == targetVal);
        if (request != null) {
            requests.Remove(request);
        }
        return request;
    }

    public void RemoveRequest(AnimateRequest request) {
        requests.Remove(request);
    }

    public class AnimateRequest {
        public Vector3 startPosition;
        public int targetValue;

        public AnimateRequest(Vector3 startPosition, int targetValue) {
            this.startPosition = startPosition;
            this.targetValue = targetValue;
        }
    }
}
}
