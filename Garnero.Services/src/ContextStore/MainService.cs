using System;
using System.Linq;
using Garnero.Services.Rest;


namespace Garnero.Services.ContextStore
{
	//A service for calling the rest service at the resource "main"
	internal partial class MainService : LorviniaAuthenticatedService, IMainService, IRestService
	{

		/// <summary>
		/// The session is handed to the base class and read back through Session by every call
		/// below, so all requests of one instance share its authentication.
		/// </summary>
		public MainService(LorviniaSession session) : base(session) {}


		/** Acquires a write lock on a managed-document artifact, allowing non-indexer service-users to acquire the lock even if held by the indexer process. Returns the updated managed-document artifact.
		 * @param artifactId : An artifact identifier
		 * @param aquireLockWithForce : [boolean] Acquire the lock even if held by other processes
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/artifacts/manageddocs/AHJSYhDikkqv0G-nSg5MvQ/lock?aquireLockWithForce=false
		 * 
		 * (line breaks added for readability)
		 */
		public ManagedDocArtifact AcquireLockOnManagedDoc(String artifactId, String aquireLockWithForce,
				ImpersonationSettings impersonationSettings=null)
		{
			// Each call builds its own path with this same fixed user segment in the {0} slot; the
			// acting account is changed by the impersonation settings, not by this value.
			String userId = "KNOW-US-00000000000000000000000000000000";
			// The verb and path template are the whole contract with the server; artifactId fills
			// {1} as given, so it must already be a valid path segment.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}/lock", userId, artifactId);
			// The value goes into the query string as a string, so the caller passes the literal
			// "true" or "false" rather than a bool.
			methodCall.SetOptionalParameter("aquireLockWithForce", aquireLockWithForce);


			// The receiver is created before execution because the synchronous call fills its
			// DataObject, which is read only after the call returns.
			XmlReceiver<ManagedDocArtifact> responseHandler = new XmlReceiver<ManagedDocArtifact>();
			// A BasicSender sends no body; the lock request carries everything in the path and
			// query.
			BasicSender requestDataHandler = new BasicSender();
			// Blocks until the response is parsed; a failure surfaces from here instead of through
			// a callback.
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return responseHandler.DataObject;
			
		}

		/** Acquires a write lock on a managed-document artifact, allowing non-indexer service-users to acquire the lock even if held by the indexer process. Returns the updated managed-document artifact.
		 * @param artifactId : An artifact identifier
		 * @param aquireLockWithForce : [boolean] Acquire the lock even if held by other processes
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/artifacts/manageddocs/AHJSYhDikkqv0G-nSg5MvQ/lock?aquireLockWithForce=false
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AcquireLockOnManagedDocAsync(String artifactId, String aquireLockWithForce,
				Action<ManagedDocArtifact> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			// Same path and user segment as the blocking form, so the two forms always hit the
			// same resource.
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/artifacts/manageddocs/{1}/lock", userId, artifactId);
			methodCall.SetOptionalParameter("aquireLockWithForce", aquireLockWithForce);


			// Callbacks are bound to the receiver here; errorCallback defaults to null, so a
			// caller that omits it gets no notice of failure from this handler.
			XmlReceiver<ManagedDocArtifact> responseHandler = new XmlReceiver<ManagedDocArtifact>(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			// Returns at once; the result reaches successCallback later instead of being returned.
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// The call object is returned so the caller can keep hold of the request in flight.
			return methodCall;
			
		}

		/** Uploads a list of artifacts into a container. The list of artifacts may include references to other containers. If it does, immediately after the artifact list has been uploaded the referenced containers are downloaded from the other locations. Returns only container information and not its artifacts.
		 * @param containerId : The identifier of the container to download all the artifacts to
		 * @param artifacts : A list of artifacts
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHWHAxJkckKJ1eIokZ1MPQ/artifacts
		 * 
		 * (line breaks added for readability)
		 */
		public Container AddArtifactsToContainer(String containerId, ArtifactList artifacts,
				ImpersonationSettings impersonationSettings=null)
		{
			// The container identifier is the only varying part of the path; the artifact list
			// travels in the body.
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts", userId, containerId);
			//No optional url parameters


			XmlReceiver<Container> responseHandler = new XmlReceiver<Container>();
			// The list is serialised as XML into the PUT body, so a large list means a large
			// request.
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// Only container details come back, so callers needing the artifacts must fetch them
			// separately.
			return responseHandler.DataObject;
			
		}

		/** Uploads a list of artifacts into a container. The list of artifacts may include references to other containers. If it does, immediately after the artifact list has been uploaded the referenced containers are downloaded from the other locations. Returns only container information and not its artifacts.
		 * @param containerId : The identifier of the container to download all the artifacts to
		 * @param artifacts : A list of artifacts
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHWHAxJkckKJ1eIokZ1MPQ/artifacts
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddArtifactsToContainerAsync(String containerId, ArtifactList artifacts,
				Action<Container> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts", userId, containerId);
			//No optional url parameters


			XmlReceiver<Container> responseHandler = new XmlReceiver<Container>(successCallback, errorCallback);
			// Serialised the same way as the blocking form so both produce the same request body.
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Uploads a list of artifacts into a container. The list of artifacts may include references to other containers. If it does, immediately after the artifact list has been uploaded the referenced containers are downloaded from the other locations. Returns only container information and not its artifacts.
		 * @param sourceContainerId : A decorative query parameter for readability of logs
		 * @param destcontainerId : The identifier of the container to download all the artifacts to
		 * @param artifacts : A list of artifacts
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHXfZjAJQkiZ_WRRtZd9ag/artifacts?sourceContainerId=AHYoOzsNZU7bsdSgtruMAw-container3
		 * 
		 * (line breaks added for readability)
		 */
		public Container AddArtifactsToContainerNEW(String sourceContainerId, String destcontainerId, ArtifactList artifacts,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Same verb and route as AddArtifactsToContainer; the only difference on the wire is
			// the extra query value.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts", userId, destcontainerId);
			// The source identifier is sent only as a query value for the logs; the destination
			// comes from the path, so swapping the two arguments targets the wrong container.
			methodCall.SetOptionalParameter("sourceContainerId", sourceContainerId);


			XmlReceiver<Container> responseHandler = new XmlReceiver<Container>();
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return responseHandler.DataObject;
			
		}

		/** Uploads a list of artifacts into a container. The list of artifacts may include references to other containers. If it does, immediately after the artifact list has been uploaded the referenced containers are downloaded from the other locations. Returns only container information and not its artifacts.
		 * @param sourceContainerId : A decorative query parameter for readability of logs
		 * @param destcontainerId : The identifier of the container to download all the artifacts to
		 * @param artifacts : A list of artifacts
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHXfZjAJQkiZ_WRRtZd9ag/artifacts?sourceContainerId=AHYoOzsNZU7bsdSgtruMAw-container3
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddArtifactsToContainerAsyncNEW(String sourceContainerId, String destcontainerId, ArtifactList artifacts,
				Action<Container> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts", userId, destcontainerId);
			// Kept identical to the blocking form so the logged source value matches between both.
			methodCall.SetOptionalParameter("sourceContainerId", sourceContainerId);


			XmlReceiver<Container> responseHandler = new XmlReceiver<Container>(successCallback, errorCallback);
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Adds a list of users as authors to a LORVINIA object. The list of users only needs to have usernames for their entries.
		 * @param id : An identifier for a LORVINIA object
		 * @param authors : A list of users
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/kmcsobjects/AHXfZjAJQkiZ_WRRtZd9ag/add/authors
		 * 
		 * (line breaks added for readability)
		 */
		public void AddAuthorsToLorviniaObject(String id, UserList authors,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// POST adds to the existing authors; the body needs only usernames per entry.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/kmcsobjects/{1}/add/authors", userId, id);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			// Sent as XML in the body; the id in the path picks the object receiving the authors.
			XmlSender<UserList> requestDataHandler = new XmlSender<UserList>(authors);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// A BasicReceiver yields no object, so success is signalled only by returning without
			// an exception.
			return;
			
		}

		/** Adds a list of users as authors to a LORVINIA object. The list of users only needs to have usernames for their entries.
		 * @param id : An identifier for a LORVINIA object
		 * @param authors : A list of users
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/kmcsobjects/AHXfZjAJQkiZ_WRRtZd9ag/add/authors
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddAuthorsToLorviniaObjectAsync(String id, UserList authors,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/kmcsobjects/{1}/add/authors", userId, id);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			XmlSender<UserList> requestDataHandler = new XmlSender<UserList>(authors);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Adds a list of categories to a LORVINIA object. The categories to add may have just their name supplied (or identifier); all other information is ignored and updated automatically.
		 * @param id : An identifier
		 * @param categories : A list of categories
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/kmcsobject/AHXfZjAJQkiZ_WRRtZd9ag/add/categories
		 * 
		 * (line breaks added for readability)
		 */
		public void AddCategoriesToLorviniaObject(String id, CategoryList categories,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// This route uses the singular "kmcsobject" segment, unlike the authors route; the
			// template must match the server route exactly.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/kmcsobject/{1}/add/categories", userId, id);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			// Categories may carry only a name or identifier; the server fills in the rest.
			XmlSender<CategoryList> requestDataHandler = new XmlSender<CategoryList>(categories);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Adds a list of categories to a LORVINIA object. The categories to add may have just their name supplied (or identifier); all other information is ignored and updated automatically.
		 * @param id : An identifier
		 * @param categories : A list of categories
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/kmcsobject/AHXfZjAJQkiZ_WRRtZd9ag/add/categories
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddCategoriesToLorviniaObjectAsync(String id, CategoryList categories,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/kmcsobject/{1}/add/categories", userId, id);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			XmlSender<CategoryList> requestDataHandler = new XmlSender<CategoryList>(categories);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Adds or updates the containers of an artifact. The list of containers supplied is not the entire list, but instead is just used to update the containers list contained in the artifact.
		 * @param artifactId : An artifact identifier
		 * @param containers : A list of containers
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/artifacts/AHXfZjAJQkiZ_WRRtZd9ag/containers
		 * 
		 * (line breaks added for readability)
		 */
		public Artifact AddContainersToArtifact(String artifactId, ContainerList containers,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// PUT here merges the given containers into the artifact's list; it does not replace
			// the whole list.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/artifacts/{1}/containers", userId, artifactId);
			//No optional url parameters


			XmlReceiver<Artifact> responseHandler = new XmlReceiver<Artifact>();
			// Only the containers to add or update need to be in the body.
			XmlSender<ContainerList> requestDataHandler = new XmlSender<ContainerList>(containers);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return responseHandler.DataObject;
			
		}

		/** Adds or updates the containers of an artifact. The list of containers supplied is not the entire list, but instead is just used to update the containers list contained in the artifact.
		 * @param artifactId : An artifact identifier
		 * @param containers : A list of containers
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/artifacts/AHXfZjAJQkiZ_WRRtZd9ag/containers
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddContainersToArtifactAsync(String artifactId, ContainerList containers,
				Action<Artifact> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/artifacts/{1}/containers", userId, artifactId);
			//No optional url parameters


			XmlReceiver<Artifact> responseHandler = new XmlReceiver<Artifact>(successCallback, errorCallback);
			XmlSender<ContainerList> requestDataHandler = new XmlSender<ContainerList>(containers);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Creates a new delegate user. Note that this API does not set the active delegate for the user; that must be accomplished through the delegate session service.
		 * @param theDelegate : The delegate being added
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/delegates
		 * 
		 * (line breaks added for readability)
		 */
		public void AddDelegate(Delegate theDelegate,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// The template ends with a slash and takes only the user segment; the delegate itself
			// goes in the body.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/delegates/", userId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			// Creating the delegate does not make it active; that happens through the delegate
			// session service.
			XmlSender<Delegate> requestDataHandler = new XmlSender<Delegate>(theDelegate);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Creates a new delegate user. Note that this API does not set the active delegate for the user; that must be accomplished through the delegate session service.
		 * @param theDelegate : The delegate being added
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/delegates
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddDelegateAsync(Delegate theDelegate,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/delegates/", userId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			XmlSender<Delegate> requestDataHandler = new XmlSender<Delegate>(theDelegate);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Adds an existing list of lorvinia objects (such as previously manipulated list of categories that were just retrived from the server) to a category. All synchronization occurs between the client and the server as a single call.
		 * @param name : A category identifier name
		 * @param lorviniaObjects : A list of lorvinia objects
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/categories/client-and-server-to-move/add/kmcsobjects
		 * 
		 * (line breaks added for readability)
		 */
		public void AddLorviniaObjectsToCategory(String name, LorviniaObjectList lorviniaObjects,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// The category name fills {1} directly, so names used here must be usable as a path
			// segment.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/categories/{1}/add/kmcsobjects", userId, name);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			// The whole object list is sent in one request so the server synchronises it in a
			// single call.
			XmlSender<LorviniaObjectList> requestDataHandler = new XmlSender<LorviniaObjectList>(lorviniaObjects);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Adds an existing list of lorvinia objects (such as previously manipulated list of categories that were just retrived from the server) to a category. All synchronization occurs between the client and the server as a single call.
		 * @param name : A category identifier name
		 * @param lorviniaObjects : A list of lorvinia objects
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/categories/client-and-server-to-move/add/kmcsobjects
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddLorviniaObjectsToCategoryAsync(String name, LorviniaObjectList lorviniaObjects,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/categories/{1}/add/kmcsobjects", userId, name);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			XmlSender<LorviniaObjectList> requestDataHandler = new XmlSender<LorviniaObjectList>(lorviniaObjects);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Creates or updates a tag. Note that this does not attach the tag to any artifact containers just yet (see below for that feature).
		 * @param tag : A tag
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/tags
		 * 
		 * (line breaks added for readability)
		 */
		public void AddTag(Tag tag,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Creates or updates the tag only; attaching it to containers is a separate call.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/tags", userId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			XmlSender<Tag> requestDataHandler = new XmlSender<Tag>(tag);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Creates or updates a tag. Note that this does not attach the tag to any artifact containers just yet (see below for that feature).
		 * @param tag : A tag
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/tags
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddTagAsync(Tag tag,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/tags", userId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			XmlSender<Tag> requestDataHandler = new XmlSender<Tag>(tag);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Sets a container to be visible within the billing contexts for a caller-user account. Updates the timestamp of the context if it existed.
		 * @param containerId : A container identifier
		 * 
		 * Example URL:
		 * 
		 * GET /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/billing/add/AHYoOzsNZU7bsdSgtruMAw-category-a
		 * 
		 * (line breaks added for readability)
		 */
		public Context AddToBillingContexts(String containerId,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// This add is sent as a GET with no body; the container identifier in the path is the
			// only input.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", 
				"LORVINIARest/main/user/{0}/contexts/billing/add/{1}", userId, containerId);
			//No optional url parameters


			XmlReceiver<Context> responseHandler = new XmlReceiver<Context>();
			// No body is sent with the GET, so BasicSender is used.
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// Returns the context, whose timestamp the server refreshes if the container was
			// already listed.
			return responseHandler.DataObject;
			
		}

		/** Sets a container to be visible within the billing contexts for a caller-user account. Updates the timestamp of the context if it existed.
		 * @param containerId : A container identifier
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * GET /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/billing/add/AHYoOzsNZU7bsdSgtruMAw-category-a
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddToBillingContextsAsync(String containerId,
				Action<Context> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", 
				"LORVINIARest/main/user/{0}/contexts/billing/add/{1}", userId, containerId);
			//No optional url parameters


			XmlReceiver<Context> responseHandler = new XmlReceiver<Context>(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Sets a container to be visible within the favourites contexts for a caller-user account. Updates the timestamp of the context if it existed.
		 * @param containerId : A container identifier
		 * 
		 * Example URL:
		 * 
		 * GET /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/favourites/add/AHYoOzsNZU7bsdSgtruMAw-category-a
		 * 
		 * (line breaks added for readability)
		 */
		public Context AddToFavouriteContexts(String containerId,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Same shape as the billing add; only the "favourites" segment differs.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", 
				"LORVINIARest/main/user/{0}/contexts/favourites/add/{1}", userId, containerId);
			//No optional url parameters


			XmlReceiver<Context> responseHandler = new XmlReceiver<Context>();
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return responseHandler.DataObject;
			
		}

		/** Sets a container to be visible within the favourites contexts for a caller-user account. Updates the timestamp of the context if it existed.
		 * @param containerId : A container identifier
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * GET /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/favourites/add/AHYoOzsNZU7bsdSgtruMAw-category-a
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddToFavouriteContextsAsync(String containerId,
				Action<Context> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", 
				"LORVINIARest/main/user/{0}/contexts/favourites/add/{1}", userId, containerId);
			//No optional url parameters


			XmlReceiver<Context> responseHandler = new XmlReceiver<Context>(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Sets a container to be visible within the recent contexts for a caller-user account. Updates the timestamp of the context if it existed.
		 * @param containerId : A container identifier
		 * 
		 * Example URL:
		 * 
		 * GET /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/recents/add/AHYoOzsNZU7bsdSgtruMAw-category-a
		 * 
		 * (line breaks added for readability)
		 */
		public Context AddToRecentContexts(String containerId,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Same shape as the billing add; only the "recents" segment differs.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", 
				"LORVINIARest/main/user/{0}/contexts/recents/add/{1}", userId, containerId);
			//No optional url parameters


			XmlReceiver<Context> responseHandler = new XmlReceiver<Context>();
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return responseHandler.DataObject;
			
		}

		/** Sets a container to be visible within the recent contexts for a caller-user account. Updates the timestamp of the context if it existed.
		 * @param containerId : A container identifier
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * GET /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/recents/add/AHYoOzsNZU7bsdSgtruMAw-category-a
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AddToRecentContextsAsync(String containerId,
				Action<Context> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "GET", 
				"LORVINIARest/main/user/{0}/contexts/recents/add/{1}", userId, containerId);
			//No optional url parameters


			XmlReceiver<Context> responseHandler = new XmlReceiver<Context>(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Searches for artifacts the caller is authorized to access using advanced search. Can be restricted by artifact type or search string.
		 * @param artifactType : The type of artifact to search
		 * @param simpleAqs : A simple Advanced Query String to use in the search
		 * @param aqsStr : A query written in AQS. This should be of the form "artifactType:ManagedDoc..."
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/artifacts/advancedSearch?artifactType=all&simpleAqs=%22Exch%22&aqsStr=artifactType:ManagedDoc
		 * 
		 * (line breaks added for readability)
		 */
		public ArtifactList AdvancedSearchForArtifacts(String artifactType, String simpleAqs, String aqsStr,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Only the artifact type and simple query go in the query string; the full query goes
			// in the body.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/artifacts/advancedSearch", userId);
			// Both optional values are passed through as given strings.
			methodCall.SetOptionalParameter("artifactType", artifactType);
			methodCall.SetOptionalParameter("simpleAqs", simpleAqs);


			XmlReceiver<ArtifactList> responseHandler = new XmlReceiver<ArtifactList>();
			// The AQS text is sent as the plain-text POST body, so it needs no URL encoding by the
			// caller.
			TextSender requestDataHandler = new TextSender(aqsStr);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// The matches come back as one XML list in a single response.
			return responseHandler.DataObject;
			
		}

		/** Searches for artifacts the caller is authorized to access using advanced search. Can be restricted by artifact type or search string.
		 * @param artifactType : The type of artifact to search
		 * @param simpleAqs : A simple Advanced Query String to use in the search
		 * @param aqsStr : A query written in AQS. This should be of the form "artifactType:ManagedDoc..."
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/artifacts/advancedSearch?artifactType=all&simpleAqs=%22Exch%22&aqsStr=artifactType:ManagedDoc
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AdvancedSearchForArtifactsAsync(String artifactType, String simpleAqs, String aqsStr,
				Action<ArtifactList> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/artifacts/advancedSearch", userId);
			methodCall.SetOptionalParameter("artifactType", artifactType);
			methodCall.SetOptionalParameter("simpleAqs", simpleAqs);


			XmlReceiver<ArtifactList> responseHandler = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
			TextSender requestDataHandler = new TextSender(aqsStr);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Searches for artifacts contained in a specific container the caller is authorized to access using advanced search. Can be restricted by only artifact type or a search string, and must be restricted to a single container (cannot be restricted by container type, or include sub-containers).
		 * @param containerId : A container identifier
		 * @param artifactType : The type of artifact to search
		 * @param simpleAqs : A simple Advanced Query String to use in the search
		 * @param aqsStr : A query written in AQS. This should be of the form "artifactType:ManagedDoc..."
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHXfZjAJQkiZ_WRRtZd9ag/artifacts/advancedSearch?artifactType=all&simpleAqs=%22Exch%22&aqsStr=artifactType:ManagedDoc
		 * 
		 * (line breaks added for readability)
		 */
		public ArtifactList AdvancedSearchForArtifactsInCtnr(String containerId, String artifactType, String simpleAqs, String aqsStr,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Limited to the one container in the path; sub-containers are not searched.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts/advancedSearch", userId, containerId);
			methodCall.SetOptionalParameter("artifactType", artifactType);
			methodCall.SetOptionalParameter("simpleAqs", simpleAqs);


			XmlReceiver<ArtifactList> responseHandler = new XmlReceiver<ArtifactList>();
			// As in the search over all artifacts, the query is the body, not a query value.
			TextSender requestDataHandler = new TextSender(aqsStr);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return responseHandler.DataObject;
			
		}

		/** Searches for artifacts contained in a specific container the caller is authorized to access using advanced search. Can be restricted by only artifact type or a search string, and must be restricted to a single container (cannot be restricted by container type, or include sub-containers).
		 * @param containerId : A container identifier
		 * @param artifactType : The type of artifact to search
		 * @param simpleAqs : A simple Advanced Query String to use in the search
		 * @param aqsStr : A query written in AQS. This should be of the form "artifactType:ManagedDoc..."
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHXfZjAJQkiZ_WRRtZd9ag/artifacts/advancedSearch?artifactType=all&simpleAqs=%22Exch%22&aqsStr=artifactType:ManagedDoc
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall AdvancedSearchForArtifactsInCtnrAsync(String containerId, String artifactType, String simpleAqs, String aqsStr,
				Action<ArtifactList> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts/advancedSearch", userId, containerId);
			methodCall.SetOptionalParameter("artifactType", artifactType);
			methodCall.SetOptionalParameter("simpleAqs", simpleAqs);


			XmlReceiver<ArtifactList> responseHandler = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
			TextSender requestDataHandler = new TextSender(aqsStr);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Removes all billing contexts associated with the target user account. The caller must either have service-user access to the target, or the caller must be the same account as the target.
		 * @param targetUserId : A user identifier
		 * 
		 * Example URL:
		 * 
		 * DELETE /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/billing/users/user1
		 * 
		 * (line breaks added for readability)
		 */
		public void ClearBillingContexts(String targetUserId,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// The target user fills {1} while {0} stays the fixed user segment; the caller must be
			// the target or have service-user access to it.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "DELETE", 
				"LORVINIARest/main/user/{0}/billing/users/{1}", userId, targetUserId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			// DELETE with no body; the path alone says which account's billing contexts are
			// removed.
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Removes all billing contexts associated with the target user account. The caller must either have service-user access to the target, or the caller must be the same account as the target.
		 * @param targetUserId : A user identifier
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * DELETE /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/billing/users/user1
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall ClearBillingContextsAsync(String targetUserId,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "DELETE", 
				"LORVINIARest/main/user/{0}/billing/users/{1}", userId, targetUserId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Removes all favourite contexts associated with the target user account. The caller must either have service-user access to the target, or the caller must be the same account as the target.
		 * @param targetUserId : A user identifier
		 * 
		 * Example URL:
		 * 
		 * DELETE /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/favourites/users/user1
		 * 
		 * (line breaks added for readability)
		 */
		public void ClearFavouriteContexts(String targetUserId,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Same rule as the billing clear: the caller must be the target or have service-user
			// access.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "DELETE", 
				"LORVINIARest/main/user/{0}/favourites/users/{1}", userId, targetUserId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Removes all favourite contexts associated with the target user account. The caller must either have service-user access to the target, or the caller must be the same account as the target.
		 * @param targetUserId : A user identifier
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * DELETE /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/favourites/users/user1
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall ClearFavouriteContextsAsync(String targetUserId,
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "DELETE", 
				"LORVINIARest/main/user/{0}/favourites/users/{1}", userId, targetUserId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Clears out all the recent contexts for the caller account.
		 * 
		 * Example URL:
		 * 
		 * DELETE /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/recents/clear
		 * 
		 * (line breaks added for readability)
		 */
		public void ClearRecentContexts(
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// No target user here; this clears the recent contexts of the calling account only.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "DELETE", 
				"LORVINIARest/main/user/{0}/contexts/recents/clear", userId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver();
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return;
			
		}

		/** Clears out all the recent contexts for the caller account.
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * DELETE /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/contexts/recents/clear
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall ClearRecentContextsAsync(
				Action successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "DELETE", 
				"LORVINIARest/main/user/{0}/contexts/recents/clear", userId);
			//No optional url parameters


			BasicReceiver responseHandler = new BasicReceiver(successCallback, errorCallback);
			BasicSender requestDataHandler = new BasicSender();
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Clones all managed docs and their attachments within a list of artifacts into a container, and processes additional uris through a process such as robot extraction. Clone managed-docs operation includes attachments and associations. For artifacts which are not managed docs no action is performed. Returns only container information and not its artifacts.
		 * @param containerId : The target container identifier
		 * @param artifacts : A list of artifacts
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHWzBOYaNU_8F7S1aWU8Qg/artifacts/manageddocs/clone
		 * 
		 * (line breaks added for readability)
		 */
		public Container CloneAndAddManagedDocsToContainer(String containerId, ArtifactList artifacts,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// Only managed docs in the list are cloned, with attachments and associations; other
			// artifacts are skipped.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts/manageddocs/clone", userId, containerId);
			//No optional url parameters


			XmlReceiver<Container> responseHandler = new XmlReceiver<Container>();
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// Only container details are returned, not the cloned artifacts.
			return responseHandler.DataObject;
			
		}

		/** Clones all managed docs and their attachments within a list of artifacts into a container, and processes additional uris through a process such as robot extraction. Clone managed-docs operation includes attachments and associations. For artifacts which are not managed docs no action is performed. Returns only container information and not its artifacts.
		 * @param containerId : The target container identifier
		 * @param artifacts : A list of artifacts
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * PUT /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHWzBOYaNU_8F7S1aWU8Qg/artifacts/manageddocs/clone
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall CloneAndAddManagedDocsToContainerAsync(String containerId, ArtifactList artifacts,
				Action<Container> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "PUT", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts/manageddocs/clone", userId, containerId);
			//No optional url parameters


			XmlReceiver<Container> responseHandler = new XmlReceiver<Container>(successCallback, errorCallback);
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

		/** Copies a list of artifacts into a container. Managed Docs may optionally be deep-cloned. The list of artifacts may include references to other containers. If it does, immediately after the artifact list has been uploaded the referenced containers are downloaded from the other locations.
		 * @param containerId : The target container identifier
		 * @param deepCloneManagedDocs : A boolean switch for triggering deep management docs cloning (which includes attachments and components from the source).
		 * @param artifacts : A list of artifacts
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHWzBOYaNU_8F7S1aWU8Qg/artifacts?deepCloneManagedDocs=false
		 * 
		 * (line breaks added for readability)
		 */
		public ArtifactList CopyArtifactsToContainer(String containerId, String deepCloneManagedDocs, ArtifactList artifacts,
				ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			// POST on the same route that AddArtifactsToContainer reaches with PUT; the verb alone
			// decides copy versus upload.
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts", userId, containerId);
			// Passed as the string "true" or "false"; true asks for attachments and components to
			// be deep-cloned too.
			methodCall.SetOptionalParameter("deepCloneManagedDocs", deepCloneManagedDocs);


			XmlReceiver<ArtifactList> responseHandler = new XmlReceiver<ArtifactList>();
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteSynchronous(requestDataHandler, responseHandler, impersonationSettings);
			// Unlike the add calls, this returns the copied artifacts as a list, not the
			// container.
			return responseHandler.DataObject;
			
		}

		/** Copies a list of artifacts into a container. Managed Docs may optionally be deep-cloned. The list of artifacts may include references to other containers. If it does, immediately after the artifact list has been uploaded the referenced containers are downloaded from the other locations.
		 * @param containerId : The target container identifier
		 * @param deepCloneManagedDocs : A boolean switch for triggering deep management docs cloning (which includes attachments and components from the source).
		 * @param artifacts : A list of artifacts
		 * @param successCallback : Function to execute when the REST request completes successfully
		 * @param errorCallback : Function to execute if the REST request fails
		 * 
		 * Example URL:
		 * 
		 * POST /LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/containers/AHWzBOYaNU_8F7S1aWU8Qg/artifacts?deepCloneManagedDocs=false
		 * 
		 * (line breaks added for readability)
		 */
		public RestMethodCall CopyArtifactsToContainerAsync(String containerId, String deepCloneManagedDocs, ArtifactList artifacts,
				Action<ArtifactList> successCallback, Action<RestException> errorCallback=null, ImpersonationSettings impersonationSettings=null)
		{
			String userId = "KNOW-US-00000000000000000000000000000000";
			LorviniaMethodCall methodCall = new LorviniaMethodCall(Session, "POST", 
				"LORVINIARest/main/user/{0}/containers/{1}/artifacts", userId, containerId);
			methodCall.SetOptionalParameter("deepCloneManagedDocs", deepCloneManagedDocs);


			XmlReceiver<ArtifactList> responseHandler = new XmlReceiver<ArtifactList>(successCallback, errorCallback);
			XmlSender<ArtifactList> requestDataHandler = new XmlSender<ArtifactList>(artifacts);
			methodCall.ExecuteAsynchronous(requestDataHandler, responseHandler, impersonationSettings);
			return methodCall;
			
		}

	};


};
